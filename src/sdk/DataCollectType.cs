namespace com.dorlemex.chosen.sdk
{
    /// <summary>
    /// The phases and events of the game that data collection reports.
    /// </summary>
    public enum DataCollectType
    {
        REGISTER,
        LOGIN,
        CREATE_ROLE,
        RESOURCE_LOAD,
        DIS_CONNECT,
        GAME_END
    }
}
