/*
 * Holds the SDK's settings as static fields. The host fills most of them before InitSDK; a few,
 * such as cid, idfa, LifeCycleStr, debug and MacAddress, are written later from device answers or
 * SDK calls.
 */
using UnityEngine;

/// <summary>
/// The game's settings for the SDK, set by the game before it calls SnailPluginsUtils.
/// </summary>
public static class Config
{
    /// <summary>
    /// Name of the scene object whose components receive the device's messages. The host must
    /// create an object with this name, as Example.Start does.
    /// </summary>
    public static string MessageName = "SDKMessage";
    public static bool debug = false;
    public static bool bNeedDataCollect = false;
    public static bool bANYSDK = false;
    public static string channelId = string.Empty;
    public static string gameId = string.Empty;
    public static string strChannelName = string.Empty;
    public static string operatorId = string.Empty;
    public static string version = string.Empty;
    public static string ProjectName = string.Empty;
    public static string phoneType = string.Empty;
    public static string BundleIdentifier = string.Empty;
    public static string LifeCycleStr = string.Empty;
    public static string cid = string.Empty;
    public static string idfa = string.Empty;
    public static string strCollectUrl = string.Empty;
    public static string u3dErrorCollectUrl = string.Empty;
    public static string crashCollectUrl = string.Empty;
    public static string errorCollectUrl = string.Empty;

    /// <summary>
    /// Only SetMacAddress writes it, and it stays null until then.
    /// </summary>
    public static string MacAddress { get; private set; }

    /// <summary>
    /// The screen's size as "W*H", for example "1920*1080".
    /// </summary>
    public static string ScreenResolution
    {
        get
        {
            return Screen.width + "*" + Screen.height;
        }
    }

    public static void SetMacAddress(string macAddress)
    {
        MacAddress = macAddress;
    }
}
