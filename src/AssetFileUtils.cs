public static class AssetFileUtils
{
    /// <summary>
    /// The number in the text, or the fallback where the text is no number.
    /// </summary>
    public static int IntParse(string text, int fallback)
    {
        int value;
        if (int.TryParse(text, out value))
        {
            return value;
        }
        return fallback;
    }
}
