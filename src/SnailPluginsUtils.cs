/*
 * Bridges game code to a native platform SDK and related plugins. Most public methods forward a
 * command name and its arguments to the static Android_SDKU3DInterface.CallRegister or a sibling
 * helper, wrapped in a try/catch that logs instead of throwing. Results that arrive later come
 * back through public callback methods, which invoke a handler that the matching request method
 * stored in a private field, or log a warning when none is stored; each kind of request keeps one
 * handler slot, so a newer request replaces an older one's handler. A lazily created singleton
 * holds these handlers and a persistent message GameObject hosting the LogCollector, while InitSDK
 * attaches the AnySDK components to the object found under the same name. Registration replies are
 * parsed by getResultInfo, AnySDK login and logout strings by GetArgs, and analytics go either to
 * the native collector or to DataCollectionManager.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using com.dorlemex.chosen.sdk;
using com.dorlemex.chosen.sdk.win;

/// <summary>
/// Unity调用Native
/// </summary>
public class SnailPluginsUtils
{
    public const string SDK_JAVA_CLASS_UPDATE = "com.renveno.anysdk.MainActivity";
    public const int screenOrientation = 1;
    /// <summary>
    /// Set by FacebookInviteFriend and read by CallInviteFriendCallBack; a second invite before the
    /// result arrives replaces the first caller's callback.
    /// </summary>
    private Action<string> FaceBookInviteCallBack;
    public delegate void CheckUpdateHandler(bool isBool);
    /// <summary>
    /// Public slot set by SetCheckUpdate(CheckUpdateHandler) and fired by SetCheckUpdate(bool); it
    /// is independent of checkUpdateHandler, which U3DCheckUpdate and OnCheckUpdateCallBack use, so
    /// a handler stored in one is not reached through the other.
    /// </summary>
    public CheckUpdateHandler mUpdateHandler;

    public delegate void CompleteHandler(RegisterResult result);
    /// <summary>
    /// Each registration flow keeps its own slot so a reply only reaches the caller of that flow:
    /// U3DCommondRegister fills commonRegisterHandler and U3DOnekeyRegister fills
    /// onekeyRegisterHandler, and each ...Finished callback reads only its own slot.
    /// </summary>
    private CompleteHandler commonRegisterHandler;
    private CompleteHandler checkAccountHandler;
    private CompleteHandler onekeyRegisterHandler;
    private CompleteHandler mobileRegisterHandler;
    private CompleteHandler sendSMSRegisterHandler;
    private CompleteHandler registerHandler;
    public delegate void ActivationCodeHandler(string code);
    public delegate void CurrentVersionHandler(string version);
    public delegate void GetChannelAdressIdCallback(string str);
    public delegate void GetChannelAnySDKCallback(string str);
    /// <summary>
    /// Filled by U3DGetCurrentVersion and read by currentVersionFinished, which receives the
    /// version string asynchronously from native code.
    /// </summary>
    private CurrentVersionHandler getCurrentVersionHandler;

    public delegate void GetChannelUniqueNameCallback(string str);
    /// <summary>
    /// These channel callbacks are invoked once synchronously by the request method and may be
    /// invoked again by the matching On... callback, so a handler can see the value more than once.
    /// </summary>
    private GetChannelAdressIdCallback getChannelAdressIdCallback;
    private GetChannelUniqueNameCallback getChannelUniqueNameCallback;
    private GetChannelAnySDKCallback getChannelAnySDKCallback;

    public delegate void GetNetworkAvailableHandler(bool isBool);
    private GetNetworkAvailableHandler getNetworkAvailableHandler;

    public delegate void GetFreeMemorySizeHandler(string freeMemory);
    private GetFreeMemorySizeHandler getFreeMemorySizeHandler;

    public delegate void GetCpuInfoHandler(string curCpuFreq, string numCores, string minCpuFreq, string maxCpuFreq, string cpuName);
    private GetCpuInfoHandler getCpuInfoHandler;
    private ActivationCodeHandler getChannelNameHandler;
    private ActivationCodeHandler getDeviceTypeHandler;

    /// <summary>
    /// Shared by every caller through the static field; the registration callbacks send their
    /// REGISTER events to it in addition to the native event call.
    /// </summary>
    public static PcPlugins pcPlugins = new PcPlugins();
    public static Action GameReBack = null;
    public static Action GamePhoneReward = null;
    public static Action GameWeChatReward = null;
    public static Action GamePhoneBind = null;
    /// <summary>
    /// Static hooks the game may assign; of these, ForceClearMemory is run by
    /// ForceClearMemoryInterface, and only when it is non-null.
    /// </summary>
    public static Action ForceClearMemory = null;
    public delegate void ChooseImageURLHandler(string url);
    public delegate void InitFinishedHandler(string result);
    private InitFinishedHandler initFinishedHandler;
    public delegate void LoadAchieveMentsFinishedHandler(string result);
    private LoadAchieveMentsFinishedHandler loadAchieveMentsFinishedHandler;

    private CheckUpdateHandler checkUpdateHandler;
    public delegate void GetQRCodeHandler(string result);
    private GetQRCodeHandler getQRCodeHandler;

    public delegate void GetIDFAHandler(string result);
    public delegate void GetCIDHandler(string result);

    //日志输出开关
    private bool logShow = false;

    /// <summary>
    /// Backing field for getInstance; stays null until the first access creates the shared
    /// instance.
    /// </summary>
    private static SnailPluginsUtils instance = null;

    public void SetTraceLog(bool traceLog)
    {
    }

    /// <summary>
    /// Cache for goMessage so the scene lookup by name runs once rather than on every access.
    /// </summary>
    private GameObject mMessageObject;
    /// <summary>
    /// Finds the GameObject named Config.MessageName, creates it when the scene has none, and marks
    /// it DontDestroyOnLoad so components added to it, such as the LogCollector, survive scene
    /// loads. Because Unity's overloaded == reports a destroyed object as null, a destroyed cache
    /// triggers a fresh lookup or creation on the next access.
    /// </summary>
    private GameObject goMessage
    {
        get
        {
            if (mMessageObject == null)
            {
                mMessageObject = GameObject.Find(Config.MessageName);
                if (mMessageObject == null)
                {
                    mMessageObject = new GameObject(Config.MessageName);
                }
                GameObject.DontDestroyOnLoad(mMessageObject);
            }
            return mMessageObject;
        }
    }
    /// <summary>
    /// Component instance attached by InitSDK; the forwarding methods in this class call the type's
    /// static members instead of this instance.
    /// </summary>
    com.dorlemex.chosen.sdk.Android_SDKU3DInterface mAndroid_SDKU3DInterface;
    /// <summary>
    /// Makes U3DAppLuncher run at most once for the life of this instance, even if
    /// U3DDataCollectionInit is called several times.
    /// </summary>
    private bool isAppLuncher = false;
    /// <summary>
    /// Created on demand by GetLogCollector; stays null until logging setup or a device-info
    /// callback first needs it.
    /// </summary>
    private LogCollector mLogCollector = null;
    /// <summary>
    /// Stored in PlayerPrefs as 1 or 0 so it survives restarts; a key never written reads as the
    /// default 0, which maps to false.
    /// </summary>
    public bool IsInstallWechat
    {
        get
        {
            if (PlayerPrefs.GetInt("isInstallWechat", 0) == 1)
            {
                return true;
            }
            return false;
        }
        set
        {
            PlayerPrefs.SetInt("isInstallWechat", value ? 1 : 0);
        }
    }

    /// <summary>
    /// Creates the instance on first access and returns that same object afterwards; request
    /// methods and their callbacks must use this one instance, since the handler slots they share
    /// are instance fields.
    /// </summary>
    public static SnailPluginsUtils getInstance
    {
        get
        {
            if (instance == null)
            {
                instance = new SnailPluginsUtils();
            }
            return instance;
        }
    }
    public void InstallFreeStore()
    {
        com.dorlemex.chosen.sdk.Android_SDKU3DInterface.InstallFreeStore();
    }
    /// <summary>
    /// The two arrays go to the native check as given; any exception from the native side is logged
    /// and swallowed, so the caller gets no error signal.
    /// </summary>
    public void U3DStartCheckAcc(string[] cantInstalls, string[] cantRuns)
    {
        try
        {
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.StartCheckAcc(cantInstalls, cantRuns);
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    #region 获取deviceID
    // 获取deviceID
    public void GetDeciveCID()
    {
    }

    #endregion
    #region 激活码/渠道ID


    // 获取渠道ID
    public void GetChannelName(ActivationCodeHandler handler)
    {
        // The handler is stored before the native call so that a reply reaching
        // GetChannelNameCallback can find it; the channel name is not returned here but delivered
        // later.
        getChannelNameHandler = handler;
        com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister(@"getChannelName");
    }
    // 渠道信息编号
    public void GetChannelAnySDK(GetChannelAnySDKCallback callback)
    {
        getChannelAnySDKCallback = callback;
        // getCallRegister returns the value synchronously, so the callback fires right away with
        // it; OnGetChannelAnySDKCallback can fire the same stored callback again if native code
        // reports later.
        string str = com.dorlemex.chosen.sdk.Android_SDKU3DInterface.getCallRegister("getChannelAnySDK");

        if (getChannelAnySDKCallback != null)
        {
            getChannelAnySDKCallback(str);
        }
    }

    // 渠道信息编号
    public void U3DgetChannelAdressId(GetChannelAdressIdCallback callback)
    {
        // Same pattern as GetChannelAnySDK: synchronous native read, immediate callback when
        // non-null, with OnGetChannelAdressIdCallback able to fire it again later.
        getChannelAdressIdCallback = callback;
        string str = com.dorlemex.chosen.sdk.Android_SDKU3DInterface.getCallRegister("getChannelAdressId");

        if (getChannelAdressIdCallback != null)
        {
            getChannelAdressIdCallback(str);
        }
    }
    #endregion

    public void RestartGame()
    {

    }
    #region 读取手机资源文件

    #endregion
    public void FacebookInviteFriend(string appLinkUrl, string previewImageUrl, Action<string> Callback)
    {
        // Only remembers the callback and logs the two URLs; CallInviteFriendCallBack later hands
        // the result string to the remembered callback.
        FaceBookInviteCallBack = Callback;
        LogSystem.LogWarning("FacebookInviteFriend ", appLinkUrl, " ", previewImageUrl);
    }
    public void CallInviteFriendCallBack(string result)
    {
        if (FaceBookInviteCallBack != null)
        {
            FaceBookInviteCallBack(result);
        }
    }

    /// <summary>
    /// The callback must not be null: it is invoked without a check, so null raises a
    /// NullReferenceException out of this method. The stored callback is reused by
    /// OnGetChannelUniqueNameCallback.
    /// </summary>
    public void GetChannelUniqueName(GetChannelUniqueNameCallback callback)
    {
        getChannelUniqueNameCallback = callback;
        string str = com.dorlemex.chosen.sdk.Android_SDKU3DInterface.GetChannelUniqueName();
        getChannelUniqueNameCallback(str);
    }

    public void UnLockGoogleAward(string achievementId)
    {
        com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("unLockGoogleAward", achievementId);
    }

    /// <summary>
    /// Both share methods pass the same four strings in the same order, differing only in the
    /// native command name.
    /// </summary>
    public void ShareVK(string title, string content, string imageUrl, string contentUrl)
    {
        com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("vkShare", title, content, imageUrl, contentUrl);
    }
    public void ShareFaceBookLevel(string title, string content, string imageUrl, string contentUrl)
    {
        com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("shareFBText", title, content, imageUrl, contentUrl);
    }

    public void PlatformLoginBack(int type)
    {
        com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("platformLoginBack", type);
    }
    public void OnShowAchievements()
    {
        com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("onShowAchievements");
    }

    /// <summary>
    /// Receives the asynchronous reply requested by GetChannelName; with no stored handler the name
    /// is only noted in a warning and otherwise dropped.
    /// </summary>
    public void GetChannelNameCallback(string channelName)
    {
        if (getChannelNameHandler != null)
        {
            getChannelNameHandler(channelName);
        }
        else
        {
            LogSystem.LogWarning("getChannelNameHandler = null");
        }
    }

    #region AnysdkEvent

    /// <summary>
    /// The event reaches AnySDK only after InitSDK has attached AnySDKUtil; before that, or when
    /// Config.bANYSDK is false, the call does nothing.
    /// </summary>
    public void AnysdkCallCreateRoleFunction(string roleName, string RoleID, string serverName, string servrID)
    {
        try
        {
            if (mAnySDKUtil != null)
            {
                mAnySDKUtil.dosdkCallCreateRoleFunction(roleName, RoleID, serverName, servrID);
            }
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }

    /// <summary>
    /// Same guard as AnysdkCallCreateRoleFunction: without an attached AnySDKUtil the level-up
    /// event is dropped without a log.
    /// </summary>
    public void AnysdkCallRoleLevelUpFunction(int level, string useraccount, string servrID, string roleName)
    {
        try
        {
            if (mAnySDKUtil != null)
            {
                mAnySDKUtil.dosdkCallRoleLevelUpFunction(level, useraccount, servrID, roleName);
            }
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    public void AnysdkCallRoleVIPLevelUpFunction(string gamelevel, string serverid, string roleName)
    {
        try
        {
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    public void AnysdkCallGuideOverFunction()
    {
        try
        {
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    #endregion
    /// <summary>
    /// 获取设备类型接口
    /// </summary>
    /// <param name="handler"></param>
    public void getDeviceType(ActivationCodeHandler handler)
    {
        try
        {
            // The handler is stored before the native request so OngetDeviceTypeCallback can
            // deliver the asynchronous answer to it.
            getDeviceTypeHandler = handler;
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("getDeviceType");

        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    /// <summary>
    /// Delivers the device type to the handler stored by getDeviceType; the handler stays stored,
    /// so a later reply reaches the same handler again.
    /// </summary>
    public void OngetDeviceTypeCallback(string str)
    {
        try
        {
            if (getDeviceTypeHandler != null)
            {
                getDeviceTypeHandler(str);
            }
            else
            {
                LogSystem.LogWarning("getDeviceTypeHandler = null");
            }

        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }

    /// <summary>
    /// 切换子场景时调用
    /// </summary>
    /// <param name="sceneId"></param>
    public void ChangeScene(string sceneId)
    {
        try
        {
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.changeScene(sceneId);
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    /// <summary>
    /// 当用户退出游戏主面板时调用
    /// </summary>
    public void callExitGame()
    {
        try
        {
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.callExitGame();
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    /// <summary>
    /// 玩家选区登录时调用
    /// </summary>
    /// <param name="roleLevel"></param>
    /// <param name="roleName"></param>
    /// <param name="roleId"></param>
    /// <param name="serverId"></param>
    /// <param name="serverName"></param>
    /// <param name="accountId"></param>
    public void collectSubmitLogin(int roleLevel, string roleName, string roleId, string serverId, string serverName, string accountId)
    {
        // Unlike most forwarding methods here, neither collectSubmitLogin overload has a
        // try/catch, so an exception from the native call propagates to the caller.
        com.dorlemex.chosen.sdk.Android_SDKU3DInterface.collectSubmitLogin(roleLevel, roleName, roleId, serverId, serverName, accountId);
    }
    /// <summary>
    /// 玩家选区登录时调用 但没有用户名
    /// </summary>
    /// <param name="roleLevel"></param>
    /// <param name="roleName"></param>
    /// <param name="roleId"></param>
    /// <param name="serverId"></param>
    /// <param name="serverName"></param>
    public void collectSubmitLogin(int roleLevel, string roleName, string roleId, string serverId, string serverName)
    {
        com.dorlemex.chosen.sdk.Android_SDKU3DInterface.collectSubmitLogin(roleLevel, roleName, roleId, serverId, serverName);
    }
    /// <param name="hander"></param>
    public void SetCheckUpdate(CheckUpdateHandler hander)
    {
        // Only stores the handler; nothing is requested here, and it fires when
        // SetCheckUpdate(bool) is later called.
        mUpdateHandler = hander;
    }

    /// <summary>
    /// 显示公告详情
    /// </summary>
    /// <param name="url">Url.</param>
    /// <param name="offsetX">Offset x.</param>
    /// <param name="offsetY">Offset y.</param>
    /// <param name="widthPercent">宽度的百分比</param>
    /// <param name="heightPercent">高度的百分比</param>
    public void ShoWebPage(string url, float offsetX, float offsetY, float widthPercent, float heightPercent)
    {
        try
        {
            // A null or empty url only logs an error. The float offsets are truncated toward zero
            // by the int casts, so 12.7 becomes 12 and -3.9 becomes -3, while the width and height
            // percentages pass through as floats.
            if (!string.IsNullOrEmpty(url))
            {
                com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("showNotice", url, (int)offsetX, (int)offsetY, widthPercent, heightPercent);
            }
            else
            {
                LogSystem.LogError("SnailPluginsUtils::ShoWebPage() url cant be empty !");
            }
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    /// <summary>
    /// 平台工具类SDK - 调用
    /// </summary>
    public void ShowADFromURL()
    {
    }
    public void U3dShowFlowMenu(int ishow, string gameId, string serverId)
    {

    }
    /// <summary>
    /// 更新资源检查
    /// </summary>
    /// <param name="callback">Callback.</param>
    /// <param name="iosUrl">Ios URL.</param>
    /// <param name="androidUrl">Android URL.</param>
    public void U3DCheckUpdate(CheckUpdateHandler callback, string iosUrl, string androidUrl)
    {
        try
        {
            if (logShow)
            {
                LogSystem.Log("iosUrl = " + iosUrl);
            }
            if (logShow)
            {
                LogSystem.Log("androidUrl = " + androidUrl);
            }
            // The callback is stored before the request so OnCheckUpdateCallBack can find it when
            // the result arrives.
            checkUpdateHandler = callback;
            // Only androidUrl reaches the native call; iosUrl is used only in the optional log
            // above.
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("checkUpdate", androidUrl);
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }


    /// <summary>
    /// Fires the handler stored by U3DCheckUpdate with the native result; with no handler the
    /// result is dropped without a log.
    /// </summary>
    public void OnCheckUpdateCallBack(bool isHave)
    {
        if (checkUpdateHandler != null)
        {
            checkUpdateHandler(isHave);
        }
    }
    /// <summary>
    /// 设置是否开启debug模式
    /// </summary>
    /// <param name="isDebug">If set to <c>true</c> is debug.</param>
    public void U3DSetDebugModel(bool isDebug)
    {
        try
        {
            if (logShow)
            {
                LogSystem.LogWarning("U3DSetDebugModel");
            }
            // Config.debug is set before the native call, so it holds the new value even if the
            // native call throws and the exception is logged.
            Config.debug = isDebug;
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("setDebugModel", isDebug);

            if (logShow)
            {
                LogSystem.LogWarning("U3DSetDebugModel");
            }
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }

    }
    /// <summary>
    /// 获取当前版本
    /// </summary>
    /// <param name="handler">Handler.</param>
    public void U3DGetCurrentVersion(CurrentVersionHandler handler)
    {
        if (logShow)
        {
            LogSystem.Log("getCurrentVersion = ");
        }
        // The version arrives asynchronously through currentVersionFinished, which invokes this
        // stored handler.
        getCurrentVersionHandler = handler;
        com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("getAppVersion");
    }

    /// <summary>
    /// Delivers the version requested by U3DGetCurrentVersion; with no stored handler the value is
    /// dropped silently.
    /// </summary>
    public void currentVersionFinished(string version)
    {
        if (getCurrentVersionHandler != null)
        {
            getCurrentVersionHandler(version);
        }
    }
    public void OnGetChannelUniqueNameCallback(string str)
    {
        if (getChannelUniqueNameCallback != null)
        {
            getChannelUniqueNameCallback(str);
        }
    }

    public void OnGetChannelAdressIdCallback(string str)
    {
        if (getChannelAdressIdCallback != null)
        {
            getChannelAdressIdCallback(str);
        }
    }
    /// <summary>
    /// Sends the same showNotice command as ShoWebPage but with int offsets, no empty-url check and
    /// no try/catch, so a native failure propagates.
    /// </summary>
    public void ShowNotice(string url, int offsetX, int offsetY, float widthPercent, float heightPercent)
    {
        com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("showNotice", url, offsetX, offsetY, widthPercent, heightPercent);
    }
    public void OnGetChannelAnySDKCallback(string str)
    {
        if (getChannelAnySDKCallback != null)
        {
            getChannelAnySDKCallback(str);
        }
    }

    /// <summary>
    /// 获取设备唯一识别码（Android/IOS/WP）
    /// </summary>
    public void U3DGetDeviceToken()
    {
        try
        {
            // Only issues the native request; nothing in this method receives or stores the
            // resulting identifier.
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("getDeviceID");
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }

    public void U3DSendMacAddress(string macAddress)
    {
        // A null or empty address is ignored, so a value already held by Config is not overwritten
        // with an empty one.
        if (!string.IsNullOrEmpty(macAddress))
        {
            Config.SetMacAddress(macAddress);
        }
    }

    /// <summary>
    /// Takes the first interface with a non-empty physical address and stores it in Config; if none
    /// has one, Config is left unchanged.
    /// </summary>
    public void GetMacByNetworkInterface()
    {
        NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
        for (int i = 0; i < interfaces.Length; i++)
        {
            PhysicalAddress pa = interfaces[i].GetPhysicalAddress();
            // PhysicalAddress.ToString yields the bytes as hex digits without separators, such as
            // "001122AABBCC"; interfaces without a hardware address give an empty string and are
            // skipped.
            if (pa != null && !string.IsNullOrEmpty(pa.ToString()))
            {
                Config.SetMacAddress(pa.ToString());
                return;
            }
        }
    }
    /// <summary>
    /// 获取系统语言
    /// </summary>
    /// <returns></returns>
    public string U3DCallAndroidLanguage()
    {
        // Returns the native language string directly; unlike the wrapped calls, an exception here
        // reaches the caller.
        return com.dorlemex.chosen.sdk.Android_SDKU3DInterface.getSystemLanguage();
    }
    public void U3DStartQRCode(GetQRCodeHandler handler)
    {
        // The scan result comes back through OnQrCodeCallback, which hands it to this stored
        // handler.
        getQRCodeHandler = handler;
        com.dorlemex.chosen.sdk.Android_SDKU3DInterface.StartQRCode();
    }

    /// <summary>
    /// Delivers the scan result to the handler stored by U3DStartQRCode; with none stored the
    /// result is dropped.
    /// </summary>
    public void OnQrCodeCallback(string scanResult)
    {
        if (getQRCodeHandler != null)
        {
            getQRCodeHandler(scanResult);
        }
    }
    /// <summary>
    ///获取系统音量
    /// </summary>
    public float U3dGetDeviceVoiceValue()
    {
        float f = 1.0f;
        try
        {
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
        return f;
    }

    /// <summary>
    ///设置系统音量
    /// </summary>
    /// <param name="fvalue"></param>
    public void U3dSetDeviceVoiceValue(float fvalue)
    {
        try
        {
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }

    #region 本地推送
    /// <summary>
    /// 设置推送
    /// </summary>
    /// <param name="TimeStr"></param>
    /// <param name="context"></param>
    public void U3DStartANotfi(string nName, string _context)
    {
        try
        {
            if (logShow)
            {
                LogSystem.LogWarning("U3DStartANotfi:" + _context);
            }
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }

    public void U3DNotifySpecialTime(string title, string dateTime, string context, int type, int week, int hour, int minute)
    {
        try
        {
            if (logShow)
            {
                LogSystem.LogWarning("U3DNotifySpecialTime:" + dateTime + "/context:" + context + "/type:" + type + "/title:" + title);
            }
            // Only title, context, type, week, hour and minute reach the native notification;
            // dateTime appears only in the optional log.
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("localLargeNotification", title, context, type, week, hour, minute);
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    #endregion
    /// <summary>
    /// 服务器推送
    /// </summary>
    /// <param name="ApiKey"></param>
    public void U3DStartPushService(string ApiKey, string Host, string Port)
    {
        try
        {
            // Host and Port go to the native service as strings, unparsed and unchecked.
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("StartPushService", ApiKey, Host, Port);
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }

    /// <summary>
    /// 卸载服务
    /// </summary>
    public void U3DStopPushService()
    {
        try
        {
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("StopPushService");
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    public void U3DCallTheCustomService(string tel)
    {
        try
        {
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }

    #region 发送Log 到服务器
    /// <summary>
    /// 发送log 到服务器
    /// </summary>
    /// <param name="_serverAddress"></param>
    /// <param name="fileName"></param>
    public void U3DSendFileToServer(string fileName, string _sid, string _serverAddress, int _maxSize)
    {
        try
        {

            // The native argument order differs from this method's parameter order: _maxSize is
            // sent before _serverAddress, so a change on either side must keep the two orders
            // matched.
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("sendFileToServer", fileName, _sid, _maxSize, _serverAddress);
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    #endregion
    /// <summary>
    /// 设备缓存
    /// </summary>
    /// <param name="key"></param>
    /// <param name="_value"></param>
    /// <param name="_isUpdate"></param>
    public void U3DSaveDataToDevice(string key, string _value, bool _isUpdate)
    {
        try
        {
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }

    /// <summary>
    /// 异步回调函数
    /// </summary>
    /// <returns></returns>
    public void registerSuccessed(string str)
    {
        try
        {
            // Parses the reply with getResultInfo; non-numeric input becomes msgCode -1, so the
            // handler is still called with a failure result.
            RegisterResult result = getResultInfo(str);
            if (result.IsSuccessful())
            {
                if (Config.bNeedDataCollect)
                {
                    // A successful registration is reported twice when Config.bNeedDataCollect is
                    // set: once to the native collector and once to the shared PC plugin with the
                    // game id parsed to an int.
                    U3DCustomEvent(DataCollectType.REGISTER, Config.channelId, result.aid, Config.gameId, Config.ScreenResolution);
                    SnailPluginsUtils.pcPlugins.U3D_Event(DataCollectType.REGISTER, Config.channelId, result.aid, AssetFileUtils.IntParse(Config.gameId, 0));
                }
            }
            // The handler is called whether or not registration succeeded; callers decide by
            // inspecting the result.
            if (registerHandler != null)
            {
                registerHandler(result);
            }
            else
            {
                LogSystem.LogWarning("registerHandler  null");
            }
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    /// <summary>
    /// 普通注册账号通知
    /// </summary>
    /// <param name="uname">Uname.</param>
    /// <param name="password">Password.</param>
    /// <param name="accessId">Access identifier.</param>
    /// <param name="accessPwd">Access pwd.</param>
    /// <param name="accessType">Access type.</param>
    /// <param name="seed">Seed.</param>
    public void U3DCommondRegister(string uname, string password, string accessId, string accessPwd, string accessType, string seed, string gameId, string channelId, CompleteHandler handler)
    {

        try
        {
            if (logShow)
            {
                LogSystem.Log(@"commondRegister:uname:" + uname + @" | accessId:" + accessId + @" | accessType:" + accessType + @" | seed:" + seed + @" | gameId:" + gameId);
            }
            // The handler is stored before the request, so commonRegisterFinished finds it when
            // the asynchronous reply arrives.
            commonRegisterHandler = handler;
            // Argument order to native matches the parameter order here; the optional log above
            // omits both passwords.
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("commonRegister", uname, password, accessId, accessPwd, accessType, seed, gameId, channelId);
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    /// <summary>
    /// Same sequence as registerSuccessed but read from commonRegisterHandler: parse, report
    /// REGISTER only on success with collection enabled, then always notify the handler.
    /// </summary>
    public void commonRegisterFinished(string str)
    {
        try
        {
            if (logShow)
            {
                LogSystem.Log("commonRegisterFinished | str : " + str);
            }
            RegisterResult result = getResultInfo(str);
            if (logShow)
            {
                LogSystem.Log("commonRegisterFinished | msgCode : " + result.msgCode + " | message : " + result.message);
            }
            if (result.IsSuccessful())
            {
                if (Config.bNeedDataCollect)
                {
                    U3DCustomEvent(DataCollectType.REGISTER, Config.channelId, result.aid, Config.gameId, Config.ScreenResolution);
                    SnailPluginsUtils.pcPlugins.U3D_Event(DataCollectType.REGISTER, Config.channelId, result.aid, AssetFileUtils.IntParse(Config.gameId, 0));
                }
            }
            if (commonRegisterHandler != null)
            {
                commonRegisterHandler(result);
            }
            else
            {
                LogSystem.LogWarning("commonRegisterFinished  null");
            }
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }

    /// <summary>
    /// Unlike the register callbacks, this one sends no REGISTER event even on success; it only
    /// parses the reply and passes it on.
    /// </summary>
    public void checkAccountFinished(string str)
    {
        try
        {
            if (logShow)
            {
                LogSystem.Log("checkAccountFinished | str : " + str);
            }
            RegisterResult result = getResultInfo(str);
            if (logShow)
            {
                LogSystem.Log("checkAccountFinished | msgCode : " + result.msgCode + " | message : " + result.message);
            }

            if (checkAccountHandler != null)
            {
                checkAccountHandler(result);
            }
            else
            {
                LogSystem.LogWarning("checkAccountHandler  null");
            }

        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    /// <summary>
    /// 一键注册账号通知
    /// </summary>
    /// <param name="accessId">Access identifier.</param>
    /// <param name="accessPwd">Access pwd.</param>
    /// <param name="accessType">Access type.</param>
    /// <param name="seed">Seed.</param>
    public void U3DOnekeyRegister(string accessId, string accessPwd, string accessType, string seed, string gameId, string channelID, string accessKey, CompleteHandler handler)
    {
        try
        {
            if (logShow)
            {
                LogSystem.Log("onekeyRegister: | accessId:" + accessId + @" | accessType:" + accessType + @" | seed:" + seed + @" | gameId:" + gameId + @" | channelID:" + channelID);
            }
            onekeyRegisterHandler = handler;
            // The native order differs from the parameter order: channelID comes first and
            // accessKey sits before gameId, so both sides must change together.
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("OneKeyRegisterServlet", channelID, accessId, accessPwd, accessType, seed, accessKey, gameId);
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    /// <summary>
    /// Parse, report on success when collection is enabled, then hand the result to the handler
    /// stored by U3DOnekeyRegister.
    /// </summary>
    public void onekeyRegisterFinished(string str)
    {
        try
        {
            if (logShow)
            {
                LogSystem.Log("onekeyRegisterFinished | str : " + str);
            }
            RegisterResult result = getResultInfo(str);
            if (logShow)
            {
                LogSystem.Log("onekeyRegisterFinished | msgCode : " + result.msgCode + " | message : " + result.message);
            }
            if (result.IsSuccessful())
            {
                if (Config.bNeedDataCollect)
                {
                    U3DCustomEvent(DataCollectType.REGISTER, Config.channelId, result.aid, Config.gameId, Config.ScreenResolution);
                    SnailPluginsUtils.pcPlugins.U3D_Event(DataCollectType.REGISTER, Config.channelId, result.aid, AssetFileUtils.IntParse(Config.gameId, 0));
                }
            }
            if (onekeyRegisterHandler != null)
            {
                onekeyRegisterHandler(result);
            }
            else
            {
                LogSystem.LogWarning("onekeyRegisterHandler  null");
            }
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    /// <summary>
    /// Same flow as the other register callbacks, reading mobileRegisterHandler for its handler.
    /// </summary>
    public void mobileregisterFinished(string str)
    {
        try
        {
            if (logShow)
            {
                LogSystem.Log("mobileregisterFinished | str : " + str);
            }
            RegisterResult result = getResultInfo(str);
            if (logShow)
            {
                LogSystem.Log("mobileregisterFinished | msgCode : " + result.msgCode + " | message : " + result.message);
            }
            if (result.IsSuccessful())
            {
                if (Config.bNeedDataCollect)
                {
                    U3DCustomEvent(DataCollectType.REGISTER, Config.channelId, result.aid, Config.gameId, Config.ScreenResolution);
                    SnailPluginsUtils.pcPlugins.U3D_Event(DataCollectType.REGISTER, Config.channelId, result.aid, AssetFileUtils.IntParse(Config.gameId, 0));
                }
            }
            if (mobileRegisterHandler != null)
            {
                mobileRegisterHandler(result);
            }
            else
            {
                LogSystem.LogWarning("mobileRegisterHandler  null");
            }
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    /// <summary>
    /// 获取激活码
    /// </summary>
    /// <returns>The activation code.</returns>
    public void GetActivationCode(ActivationCodeHandler handler)
    {
        // Builds four random characters: Random.Range(49, 91) yields ASCII 49 to 90, that is '1'
        // to 'Z', and the loop redraws anything between '9' and 'A' (58 to 64) or the letter 'O'
        // (79), so every character is a digit 1-9 or an uppercase letter other than O.
        char[] constant = new char[] { '1', '2', '3', '4' };
        string randomStr = string.Empty;
        for (int i = 0; i < 4; i++)
        {
            constant[i] = (char)UnityEngine.Random.Range(49, 91);
            while ((constant[i] < 65 && constant[i] > 57) || constant[i] == 79)
            {
                constant[i] = (char)UnityEngine.Random.Range(49, 91);
            }
            randomStr += constant[i];

        }
        // The handler is invoked synchronously and without a null check, so a null handler throws
        // out of this method.
        handler(randomStr);
    }

    /// <summary>
    /// Only parses and forwards the reply to sendSMSRegisterHandler; no analytics event is sent
    /// here.
    /// </summary>
    public void sendSMSFinished(string str)
    {
        try
        {
            if (logShow)
            {
                LogSystem.Log("sendSMSFinished | str : " + str);
            }
            RegisterResult result = getResultInfo(str);
            if (logShow)
            {
                LogSystem.Log("sendSMSFinished | msgCode : " + result.msgCode + " | message : " + result.message);
            }
            if (sendSMSRegisterHandler != null)
            {
                sendSMSRegisterHandler(result);
            }
            else
            {
                LogSystem.LogWarning("sendSMSRegisterHandler  null");
            }
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }

    public void U3DEngineStart()
    {

    }
    #region 数据采集埋点

    public void U3DupdateResSuccess()
    {

    }
    public void U3DDataCollectionInit(int gameId, int serverId, string severIp, string account, string roleName, string opretorId, bool debug, string collectAddress)
    {
        try
        {
            // Config.strCollectUrl and Config.ScreenResolution are read from Config here, not
            // taken from the parameters.
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("dataCollectionInit", gameId, serverId, severIp, account, roleName, opretorId, Config.strCollectUrl, Config.ScreenResolution, collectAddress);
            // The PlayerPrefs flag makes the activation event fire once per installation; the key
            // reads 0 until the first successful pass sets it to 1.
            if (PlayerPrefs.GetInt("ActivationFrist") == 0)
            {
                U3DAppcollectActivation();
                PlayerPrefs.SetInt("ActivationFrist", 1);
            }
            // App start is reported once per instance, because isAppLuncher stays true for the
            // rest of the session.
            if (!isAppLuncher)
            {
                U3DAppLuncher();
                isAppLuncher = true;
            }
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    public void U3DCollectLogin(string accoutName, string nameStr, int serverId, string mstrLastServer, int time, bool result)
    {
        try
        {
            if (logShow)
            {
                LogSystem.Log("collectLogin:time:" + time);
            }
            // Only the result flag and time reach the native collector; the account, name and
            // server parameters are not sent.
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("collectLogin", result, time);

        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    public void U3DCollectCreateRole(string nameStr, int time, bool result)
    {
        try
        {
            if (logShow)
            {
                LogSystem.Log("collectCreateRole:time:" + time);
            }
            // Only time is sent; the name and result parameters are not forwarded.
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("collectCreateRole", time);

        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }

    public void U3DCollectLoginAgain(bool isBool)
    {
        try
        {
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("collectLoginAgain", isBool);
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }

    public void U3DCollectOffLine(int time)
    {
        try
        {
            // Uses the same native command as U3DCollectBackGround, with 0 in the first slot where
            // that method passes its time value.
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("collectOffLine", 0, time);
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }

    public void U3DCollectBackGround(int time, int putTime)
    {
        try
        {
            if (logShow)
            {
                LogSystem.Log("collectBackGround:time:" + time);
            }
            // Reports background time through the collectOffLine command, with time and putTime in
            // the two slots.
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("collectOffLine", time, putTime);

        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }

    }
    public void U3DAppcollectActivation()
    {
        try
        {
            if (logShow)
            {
                LogSystem.Log("appcollectActivation");
            }
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("collectActivation");

        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    public void U3DAppLuncher()
    {
        try
        {
            if (logShow)
            {
                LogSystem.Log("appLuncher");
            }
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("collectStart");


        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }

    public void U3DCollectLoadResource(bool success, int actTime)
    {
        try
        {
            if (logShow)
            {
                LogSystem.Log("collectLoadResource:success:" + success);
            }
            // Only the success flag is forwarded; actTime is used for nothing here.
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("collectLoadResource", success);

        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    public void U3DLoginOut(int time, int putTime)
    {
        try
        {
            if (logShow)
            {
                LogSystem.Log("loginOut:" + time);
            }
            // Both times go to the native collectLogout command in the order given.
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("collectLogout", time, putTime);

        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    public void U3DCustomEvent(int eventId, int actTime, string _content)
    {
        try
        {
            if (logShow)
            {
                LogSystem.Log("customEvent:eventId = " + eventId + " , _content = " + _content);
            }
            // This overload sends the numeric event id, time and content directly; the
            // DataCollectType overload below formats its own argument list instead.
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("collectCustomEvent", eventId, actTime, _content);
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    public void U3DGameStart(string _channelID, string _account, string _gameId, string resolution)
    {
        try
        {
            if (logShow)
            {
                LogSystem.LogWarning("U3DGameStart:" + _channelID);
            }
            // Game start and end map to the native resume and pause commands, with the same four
            // arguments in the same order.
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("resume", _channelID, _account, _gameId, resolution);
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    public void U3DGameEnd(string _channelID, string _account, string _gameId, string resolution)
    {
        try
        {
            if (logShow)
            {
                LogSystem.LogWarning("U3DGameEnd:" + _channelID);
            }
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("pause", _channelID, _account, _gameId, resolution);
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    public void U3DCustomEvent(DataCollectType type, string _channelID, string _account, string _gameId, string resolution)
    {
        try
        {
            // The enum is sent as the decimal string of its underlying integer value.
            string eventType = ((int)type).ToString();
            if (logShow)
            {
                LogSystem.LogWarning("U3DCustomEvent:" + eventType);
            }
            // The trailing "2" is a fixed argument sent with every event through this overload.
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("event", eventType, _channelID, _account, _gameId, resolution, "2");
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }

    /// <summary>
    /// 网络检查
    /// </summary>
    public void U3DCallIsNetworkAvailable(GetNetworkAvailableHandler handler)
    {
        try
        {
            // The answer comes back as a string through OncallIsNetworkAvailableCallback, which
            // converts it to bool for this handler.
            getNetworkAvailableHandler = handler;
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("callIsNetworkAvailable");
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    /// <summary>
    /// 手机信息
    /// </summary>
    public void U3DgetPhoneInfo()
    {
        try
        {
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    /// <summary>
    /// 采集地址
    /// </summary>
    public void U3DinitLifeCycleCatch()
    {
        try
        {
            // Whatever reaches GetLifeCycleCatchCallback is stored in Config.LifeCycleStr, which
            // LogCollectorInit then passes to AwakeInit; running LogCollectorInit first passes
            // whatever value Config held at that time.
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("getLifeCycleID");

        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }

    public void FrameRateCollect(string address, int frame)
    {
        try
        {
            // Forwards the address and frame count unchanged.
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("frameRateCollect", address, frame);
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }


    #endregion
    #region 浏览器
    public void U3DOpenURL(string url)
    {
        try
        {
            // Opens the URL through native code without checking it first; exceptions are logged,
            // not thrown.
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.OpenURL(url);
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    #region OBC-校验包完整性
    /// <summary>
    /// 监听是否有网络连接
    /// </summary>
    /// <param name="result"></param>
    public void OncallIsNetworkAvailableCallback(string result)
    {
        // Null or empty input only adds a warning; processing continues and the handler still
        // receives false.
        if (string.IsNullOrEmpty(result))
        {
            LogSystem.LogWarning("OncallIsNetworkAvailableCallback : result = null");
        }
        bool isNetwork = false;
        // Only the exact, case-sensitive string "true" counts as available; "True", "1" or null
        // all give false.
        if (result == "true")
        {
            isNetwork = true;
        }
        else
        {
            isNetwork = false;
        }
        if (getNetworkAvailableHandler != null)
        {
            getNetworkAvailableHandler(isNetwork);
        }
        else
        {
            LogSystem.LogWarning("getNetworkAvailableHandler = null ,bool =  " + result);
        }
    }
    #endregion
    #endregion
    #region 读取内存空间



    /// <summary>
    /// 获取内存可用大小
    /// </summary>
    /// <returns></returns>
    public void U3DGetFreeMemorySize(GetFreeMemorySizeHandler handler)
    {
        try
        {
            // The free-memory value is delivered later to OngetFreeMemorySizeCallback, which
            // passes it to this handler as a string.
            getFreeMemorySizeHandler = handler;
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("getFreeMemorySize");
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    /// <summary>
    /// Passes the native string to the stored handler unchanged; with none stored it logs a
    /// warning.
    /// </summary>
    public void OngetFreeMemorySizeCallback(string str)
    {
        try
        {
            if (getFreeMemorySizeHandler != null)
            {
                getFreeMemorySizeHandler(str);
            }
            else
            {
                LogSystem.LogWarning("getFreeMemorySizeHandler = null");
            }
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    /// <summary>
    /// 获取CPU信息
    /// </summary>
    /// <returns></returns>
    public void U3DGetCpuInfo(GetCpuInfoHandler handler)
    {
        try
        {
            // The reply arrives at OngetCpuInfoCallback, which splits it into the five values this
            // handler receives.
            getCpuInfoHandler = handler;
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("getCpuInfo");
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    public void OngetCpuInfoCallback(string json)
    {
        try
        {
            if (getCpuInfoHandler != null)
            {
                // Input is read as comma-separated key:value pairs, for example
                // "NumCores:8,CpuName:x" gives NumCores 8 and CpuName x; a piece without a colon
                // is skipped, and a piece with several colons keeps only the text between the
                // first and second.
                string[] strArray = json.Split(',');
                Dictionary<string, string> dic = new Dictionary<string, string>();
                for (int i = 0; i < strArray.Length; i++)
                {
                    string[] vArray = strArray[i].Split(':');
                    if (vArray.Length > 1)
                    {
                        // Dictionary.Add throws on a repeated key, so a duplicate pair aborts the
                        // parse; the catch below logs it and the handler is not called.
                        dic.Add(vArray[0], vArray[1]);
                    }
                }

                // All five keys must be present: a missing one throws KeyNotFoundException, which
                // is logged, and the handler gets nothing.
                string curCpuFreq = dic["CurCpuFreq"];
                string numCores = dic["NumCores"];
                string minCpuFreq = dic["MinCpuFreq"];
                string maxCpuFreq = dic["MaxCpuFreq"];
                string cpuName = dic["CpuName"];
                getCpuInfoHandler(curCpuFreq, numCores, minCpuFreq, maxCpuFreq, cpuName);
            }
            else
            {
                LogSystem.LogWarning("OngetCpuInfoCallback = null");
            }
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }

    public string GetIPv6Address(string ip)
    {
        string ipv6 = string.Empty;
        LogSystem.LogWarning("SnailPluginsUtils::GetIPv6Address() ipv6 by sdk=", ipv6);
        return ipv6;
    }


    #endregion

    /// <summary>
    /// Adds the LogCollector component to the persistent message object on first use and reuses it
    /// afterwards.
    /// </summary>
    private LogCollector GetLogCollector
    {
        get
        {
            if (mLogCollector == null)
            {
                mLogCollector = goMessage.AddComponent<LogCollector>();
            }
            return mLogCollector;
        }
    }
    /// <summary>
    /// 日志收集打印初始化(角色名称,操作场景ID,账户名称,android.util.Log,是否捕捉未知错误)
    /// </summary>
    /// <param name="roleName"></param>
    /// <param name="sceneid"></param>
    /// <param name="accountName"></param>
    public void LogCollectorInit(string roleName, string sceneid, string accountName, bool open, bool bEnableCatcher)
    {
        try
        {
            if (logShow)
            {
                LogSystem.LogWarning("Config.u3dErrorCollectUrl : ", Config.u3dErrorCollectUrl);
            }
            // A missing error-collect URL or operator id only logs a warning; initialisation still
            // goes ahead with the empty value.
            if (string.IsNullOrEmpty(Config.u3dErrorCollectUrl))
            {
                LogSystem.LogWarning("SnailPluginsUitls::U3DDataCollectionInit Config.u3dErrorCollectUrl : ", Config.u3dErrorCollectUrl);
            }
            if (string.IsNullOrEmpty(Config.operatorId))
            {
                LogSystem.LogWarning("SnailPluginsUitls::U3DDataCollectionInit Config.operatorId : ", Config.operatorId);
            }

            GetLogCollector.SetURL(Config.u3dErrorCollectUrl);
            // LifeCycleStr comes from GetLifeCycleCatchCallback, so its value depends on whether
            // that callback has already run.
            GetLogCollector.AwakeInit(Config.version, Config.ProjectName, roleName, SystemInfo.deviceUniqueIdentifier, Config.phoneType, SystemInfo.operatingSystem, string.Empty, "0", Config.gameId, Config.LifeCycleStr, sceneid, accountName, Config.operatorId, "2.2.7", "0", "0", Config.BundleIdentifier);
            // Fills device details into the collector after AwakeInit, so the collector is set up
            // before any mobile info is added.
            getMessage();

            // Config.operatorId is what fills the channelId parameter of U3DinitExceptionCatcher.
            U3DinitExceptionCatcher(Config.gameId, Config.ProjectName, Config.strChannelName, roleName, accountName, Config.operatorId, open, bEnableCatcher);
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }


    }
    /// <summary>
    /// 异常捕获
    /// </summary>
    /// <param name="gameId">游戏ID</param>
    /// <param name="projectName">项目名称</param>
    /// <param name="channelName">渠道名称</param>
    /// <param name="roleName">角色名称</param>
    /// <param name="accountName">账户名称</param>
    /// <param name="open">是否开启debug状态发送crash Log 到服务器</param>
    /// <param name="channelId">渠道ID</param>
    /// <param name="bEnableCatcher">是否捕捉未知错误</param>
    public void U3DinitExceptionCatcher(string gameId, string projectName, string channelName, string roleName, string accountName, string channelId, bool open, bool bEnableCatcher)
    {
        try
        {

            if (logShow)
            {
                LogSystem.LogWarning("SnailPluginsUitls::U3DinitExceptionCatcher Config.crashCollectUrl : ", Config.crashCollectUrl, " Config.errorCollectUrl : ", Config.errorCollectUrl,
                    " gameId : ", gameId, " projectName : ", projectName, " channelName : ", channelName, " roleName : ", roleName, " accountName : ", accountName,
                    " open : ", open, " channelId : ", channelId, " bEnableCatcher : ", bEnableCatcher
                    );
            }
            // Empty collect URLs only produce warnings; the native catcher is still initialised
            // with them.
            if (string.IsNullOrEmpty(Config.crashCollectUrl))
            {
                LogSystem.LogWarning("SnailPluginsUitls::U3DinitExceptionCatcher Config.crashCollectUrl : ", Config.crashCollectUrl);
            }
            if (string.IsNullOrEmpty(Config.errorCollectUrl))
            {
                LogSystem.LogWarning("SnailPluginsUitls::U3DinitExceptionCatcher Config.errorCollectUrl : ", Config.errorCollectUrl);
            }
            // The log file path is built under Application.persistentDataPath, which is writable
            // on each Unity platform.
            string sdcard_path = Application.persistentDataPath + "/" + "System.Log";
            // The second URL slot is always sent as an empty string.
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("initExceptionCatcher", Config.crashCollectUrl, string.Empty, Config.errorCollectUrl, gameId, projectName, channelName, roleName, accountName, channelId, open, bEnableCatcher, sdcard_path);

        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }

    /// <summary>
    /// 捕获错误 -测试接口
    /// </summary>
    public void U3Dcrash()
    {
        // Asks native code to raise a test crash; there is no try/catch here, so a managed failure
        // propagates.
        com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("crash");
    }
    /// <summary>
    /// crash for native
    /// </summary>
    public void U3DcrashForNative()
    {
        com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("crashForNative");
    }


    /// <summary>
    ///获取设备配置信息
    /// </summary>
    private void getMessage()
    {
        try
        {
            // getCallRegister returns the device info synchronously as one '&'-separated string; a
            // null return throws on Split and is logged.
            string strMessage = com.dorlemex.chosen.sdk.Android_SDKU3DInterface.getCallRegister("getMessage");
            string[] strArray = strMessage.Split('&');
            // Fewer than five fields return without storing anything; fields beyond the fifth are
            // ignored.
            if (strArray == null || strArray.Length < 5)
            {
                return;
            }
            // The five fields are mapped by position, so the native string must keep the order
            // name, system version, max CPU, min CPU, max memory.
            GetLogCollector.SetMoblieInfo("Moblie Name", strArray[0]);
            GetLogCollector.SetMoblieInfo("System Version", strArray[1]);
            GetLogCollector.SetMoblieInfo("CPU MAX HZ", strArray[2]);
            GetLogCollector.SetMoblieInfo("CPU MIN HZ", strArray[3]);
            GetLogCollector.SetMoblieInfo("Memory MAX", strArray[4]);
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }



    #region 登陆验证日志


    public void InitLoginLog()
    {

    }

    public void SendLoginLog(string channelId, string address, string version, string type, string gameid, string parmess)
    {
    }

    public void DeleteLog()
    {
    }

    /// <summary>
    /// 异常信息
    /// </summary>
    public void setException()
    {
        try
        {
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("setException");
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    /// <summary>
    /// 生命周期
    /// </summary>
    public void intentActivity()
    {
        try
        {
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("intentActivity");
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    /// <summary>
    /// 手机没有SD卡回调
    /// </summary>
    /// <param name="str"></param>
    public void OnUncaughtExceptionCallbackCallback(string str)
    {

    }
    /// <summary>
    /// 手机内存不足回调
    /// </summary>
    /// <param name="str"></param>
    public void OnComponentCallbacksCallbackCallback(string str)
    {
    }
    /// <summary>
    /// 获取显卡信息
    /// </summary>
    /// <param name="str"></param>
    public void OnOpenGLLogCallbackCallback(string str)
    {
        try
        {
            // Stores the GPU string as mobile info, creating the collector first if no earlier
            // call has.
            GetLogCollector.SetMoblieInfo("GPU", str);
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    #endregion
    /// <summary>
    /// Fires the handler stored by SetCheckUpdate(CheckUpdateHandler); a missing handler is skipped
    /// silently.
    /// </summary>
    public void SetCheckUpdate(bool isHave)
    {
        try
        {
            if (mUpdateHandler != null)
            {
                mUpdateHandler(isHave);
            }
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }

    }

    public delegate void GetAllMemorySizeHandler(string type);
    private GetAllMemorySizeHandler getBatteryLevelHandler;
    public void GetBatteryLevel(GetAllMemorySizeHandler Handler)
    {
        try
        {
            // The battery level arrives later at OngetBatteryLevelCallback, which passes it to
            // this stored handler.
            getBatteryLevelHandler = Handler;
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("getBatteryLevel");
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }

    public void U3DGotoRater(string appid)
    {

        try
        {

        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    /// <summary>
    /// Forwards the result to the stored handler; with none stored it is dropped without a log.
    /// </summary>
    public void OngetBatteryLevelCallback(string result)
    {
        try
        {
            if (getBatteryLevelHandler != null)
            {
                getBatteryLevelHandler(result);
            }
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    /// <summary>
    /// 设置剪切板内容
    /// </summary>
    /// <param name="text"></param>
    public void U3DSetCopy(string text)
    {
        try
        {
            // Sends the text to the native clipboard command as is.
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("setCopy", text);
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    /// <summary>
    /// 读取剪切板内容
    /// </summary>
    public void U3DGetPaste()
    {
        try
        {
            // Only issues the request; the answer is expected through GetOngetPasteCallback.
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("getPaste");
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    /// <summary>
    /// U3D 回调
    /// </summary>
    /// <param name="str"></param>
    public void GetOngetPasteCallback(string str)
    {
    }

    public void U3DshowUserCenter()
    {
        try
        {

        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }

    #region 支付SDK

    public void InitSDK()
    {
        // Looks the object up by name instead of using goMessage, so nothing is attached if no
        // object with that name exists yet, and the AnySDK methods below then find mAnySDKUtil
        // null.
        GameObject game = GameObject.Find(Config.MessageName);
        if (game != null)
        {
            if (Config.bANYSDK)
            {
                // AnySDKUtil is attached only when Config.bANYSDK is set; the interface component
                // is attached either way.
                mAnySDKUtil = game.AddComponent<AnySDKUtil>();
            }
            mAndroid_SDKU3DInterface = game.AddComponent<Android_SDKU3DInterface>();
        }

    }
    public delegate void AnyInitSdkHandler(string ret);
    public delegate void AnyCtrlSdkHandler(string ret, string msg);
    public delegate void AnyLoginSdkHandler(string ret, string uin, string sessionid, string loginString);
    /// <summary>
    /// Handler slots for the AnySDK flows, filled by the request methods below and read by the
    /// UnityAnySDkCallBack handlers.
    /// </summary>
    private SnailPluginsUtils.AnyInitSdkHandler anySDKUtilInit;
    private SnailPluginsUtils.AnyLoginSdkHandler anySDKUtilLogin;
    private SnailPluginsUtils.AnyCtrlSdkHandler anySDKUtilLogout;
    private SnailPluginsUtils.AnyCtrlSdkHandler anySDKUtilPay;
    private SnailPluginsUtils.AnyCtrlSdkHandler anySDKUtilSwitchAccount;
    private SnailPluginsUtils.AnyInitSdkHandler anySDKUtilPaymentCreate;
    private AnySDKUtil mAnySDKUtil;


    public void AnySdkLogin(AnyLoginSdkHandler handler)
    {
        try
        {
            // mAnySDKUtil is used without a null check; if InitSDK has not attached it, the
            // NullReferenceException is caught and logged, and no login result arrives.
            anySDKUtilLogin = handler;
            // AnySdkLoginHandler is passed as the callback, so the raw result is parsed by GetArgs
            // before reaching the stored handler.
            mAnySDKUtil.doSdkLogin(AnySdkLoginHandler);
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    public void AnySdkLogout(AnyCtrlSdkHandler handler)
    {
        try
        {

            mAnySDKUtil.doSdklogout(AnySdkLogoutHandler);
            // The handler is stored after the logout request, so a reply delivered during
            // doSdklogout itself would find the previous handler.
            anySDKUtilLogout = handler;
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }

    public void SetAnySdkLogoutCallBack(AnyCtrlSdkHandler handler)
    {
        try
        {
            // Registers AnySdkLogoutHandler for logouts started by the SDK, so those reach the
            // same anySDKUtilLogout slot as AnySdkLogout.
            mAnySDKUtil.setSdkLogoutCallBack(AnySdkLogoutHandler);
            anySDKUtilLogout = handler;
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }

    /// <summary>
    /// 无需订单流程
    /// </summary>
    public void PaymentCreateNoOrder(string serverid, string accountID, string _extra, AnyInitSdkHandler handler)
    {
        try
        {
            // The handler is stored even when mAnySDKUtil is null, in which case no request is
            // made and it is not called.
            anySDKUtilPaymentCreate = handler;
            if (mAnySDKUtil != null)
            {
                mAnySDKUtil.doSdkPaymentCreateNoOrder(serverid, accountID, _extra, onPaymentCreateNoOrderCallback);
            }
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    /// <summary>
    /// Passes the raw JSON string through unparsed.
    /// </summary>
    public void onPaymentCreateNoOrderCallback(string json)
    {
        try
        {
            if (anySDKUtilPaymentCreate != null)
            {
                anySDKUtilPaymentCreate(json);
            }
            else
            {
                LogSystem.LogWarning("anySDKUtilPaymentCreate : null");
            }
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    public void AnySdkPay(string account, string serverid, string serial, string productid, int amount, int price, string productName, string desc, string userId,
    string fontURL, string backURL, string token, string channelOrder, string signature, AnyCtrlSdkHandler handler)
    {
        try
        {
            anySDKUtilPay = handler;
            // AnySdkPayHandler receives the raw result and reduces it to a single value before
            // calling the stored handler.
            mAnySDKUtil.doSdkPay(account, serverid, serial, productid, amount, price, productName, desc, userId, fontURL, backURL, token, channelOrder, signature, AnySdkPayHandler);

        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }

    /// <summary>
    /// Direct entry point taking ret and msg already split; it reaches the same handler slot as
    /// AnySdkPayHandler.
    /// </summary>
    public void onPayCallback(string ret, string msg)
    {
        try
        {
            if (anySDKUtilPay != null)
            {
                anySDKUtilPay(ret, msg);
            }
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    /// <summary>
    /// Set by SetCreateRoleState and consumed by DataCollectionCreateRole, which submits one
    /// create-role event per set.
    /// </summary>
    private bool mIsAdCreateRole = false;
    /// <summary>
    /// Starts the account switch; the handler is stored after the request, and the result goes
    /// through AngSdkSwitchAccountHandler.
    /// </summary>
    public void AnySdkHas(AnyCtrlSdkHandler handler)
    {
        try
        {

            if (mAnySDKUtil != null)
            {
                mAnySDKUtil.dosdkSwitchAccount(AngSdkSwitchAccountHandler);
            }
            anySDKUtilSwitchAccount = handler;
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    #region UnityAnySDkCallBack
    public void AnySdkInitHandler(string args)
    {
        try
        {
            // GetArgs returns four entries in every case, so indexing 0 here cannot go out of
            // range; on unparsable input the value is null.
            string[] argsArray = GetArgs(args);
            if (anySDKUtilInit != null)
            {
                anySDKUtilInit(argsArray[0]);
            }
            else
            {
                LogSystem.LogWarning("AnySdkInitHandler : null");
            }
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    public void AnySdkLoginHandler(string args)
    {
        try
        {
            string[] argsArray = GetArgs(args);
            if (anySDKUtilLogin != null)
            {
                // All four parsed fields are passed, and each is null if the result string could
                // not be parsed.
                anySDKUtilLogin(argsArray[0], argsArray[1], argsArray[2], argsArray[3]);
            }
            else
            {
                LogSystem.LogWarning("AnySdkLoginHandler : null");
            }
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    public void AnySdkLogoutHandler(string args)
    {
        try
        {
            string[] argsArray = GetArgs(args);
            if (anySDKUtilLogout != null)
            {
                // Only the first two parsed fields are used, with nulls on unparsable input.
                anySDKUtilLogout(argsArray[0], argsArray[1]);
            }
            else
            {
                LogSystem.LogWarning("AnySdkLogoutHandler : null");
            }
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    public void AnySdkPayHandler(string args)
    {
        try
        {
            // Empty input returns without notifying the handler or logging.
            if (string.IsNullOrEmpty(args))
            {
                return;
            }
            // Keeps the text after the first '='; for "result=0" the handler gets "0" and an empty
            // message. Text after a second '=' is ignored.
            string[] _strArray = args.Split('=');
            if (anySDKUtilPay != null && _strArray.Length > 1)
            {
                anySDKUtilPay(_strArray[1], string.Empty);
            }
            else
            {
                LogSystem.LogWarning("AnySdkPayHandler : null");
            }
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }

    }
    public void AngSdkSwitchAccountHandler(string args)
    {
        try
        {
            string[] argsArray = GetArgs(args);
            if (anySDKUtilSwitchAccount != null)
            {
                // Like the logout handler, only the first two fields are forwarded.
                anySDKUtilSwitchAccount(argsArray[0], argsArray[1]);
            }
            else
            {
                LogSystem.LogWarning("AngSdkSwitchAccountHandler : null");
            }
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }

    private string[] GetArgs(string args)
    {
        // The array always has four slots, which is what lets callers index 0 to 3 without bounds
        // checks.
        string[] argsArray = new string[4];
        // Strings of length 20 or less are not parsed; for a 30-character string, Substring(9, 19)
        // drops the first 9 and last 2 characters before splitting on commas.
        if (!string.IsNullOrEmpty(args) && args != null && (args.Length - 11 > 9))
        {
            string info = args.Substring(9, args.Length - 11);
            string[] strArray = info.Split(',');
            // Fewer than four comma-separated pieces leave all four slots null; any pieces after
            // the fourth are ignored.
            if (strArray.Length >= 4)
            {
                argsArray[0] = strArray[0];
                argsArray[1] = strArray[1];
                argsArray[2] = strArray[2];
                argsArray[3] = strArray[3];
            }
        }
        return argsArray;
    }
    #endregion
    #endregion
    #region CommonSdk
    public void U3DRegisterWeChat(string appId)
    {
        try
        {
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("RegisterWechat", appId);
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    public void U3DWeChatCheck()
    {
        try
        {
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("CheckWechat");
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    public void U3DWeChatShare(string title, string content, string imagePath, string url)
    {
        try
        {
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("ShareWechatTimeline", title, content, imagePath, url);
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    public void U3DWeChatShareWebImage(string imagePath, int type)
    {
        try
        {
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("wxShareSendWebImage", imagePath, type);
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }


    public void U3DgetSceneID(string sceneID)
    {
        try
        {

        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }

    public void U3DpostUpdateNetworkInfo(string channelId, string address, string version, string type, string gameid, string parmess)
    {

        try
        {

        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    #endregion

    /// <summary>
    /// A numeric string becomes msgCode with a message key built from it, for example "105" gives
    /// msgCode 105 and "API.RESP_RESULT.105". Non-numeric text, null or empty input gives msgCode -1,
    /// so the caller's handler still hears of the failure.
    /// </summary>
    private RegisterResult getResultInfo(string str)
    {
        RegisterResult res = new RegisterResult();
        int i = 0;
        // Int32.TryParse accepts surrounding whitespace and a sign, and the message keeps the
        // original text, so " -2" gives msgCode -2 and message "API.RESP_RESULT. -2".
        if (Int32.TryParse(str, out i))
        {
            res.msgCode = i;
            res.message = "API.RESP_RESULT." + str;
        }
        else
        {
            res.msgCode = -1;
            res.message = "Unsupported msgCode:" + str;
        }
        return res;
    }
    #region dorlemex.chosen.sdk.DataCollection
    public void DataCollectionInit(int serverId, string serverIp, string account, string roleName, string adId)
    {
        // Initialising also starts collection for the four standard types through
        // DataCollectionStart, so callers need not start them separately.
        DataCollectionManager.Instance.DataCollectionInit(serverId, serverIp, account, roleName, adId);
        DataCollectionStart();
    }

    public void ResourceLoaded(bool value)
    {
        // Submits the resource-load result, which takes effect only after
        // DataCollectionStartResource has begun that type.
        DataCollectionManager.Instance.SubmitCollect(com.dorlemex.chosen.sdk.DataCollectType.RESOURCE_LOAD, value);
    }
    public void DataCollectionRemove()
    {
        // Stops tracking disconnects by removing that type from the manager.
        DataCollectionManager.Instance.RemoveType(com.dorlemex.chosen.sdk.DataCollectType.DIS_CONNECT);
    }
    public void DataCollectionStart()
    {
        // Starts four collection types; resource load is started separately by
        // DataCollectionStartResource.
        DataCollectionManager.Instance.StartCollect(com.dorlemex.chosen.sdk.DataCollectType.DIS_CONNECT);
        DataCollectionManager.Instance.StartCollect(com.dorlemex.chosen.sdk.DataCollectType.GAME_END);
        DataCollectionManager.Instance.StartCollect(com.dorlemex.chosen.sdk.DataCollectType.LOGIN);
        DataCollectionManager.Instance.StartCollect(com.dorlemex.chosen.sdk.DataCollectType.CREATE_ROLE);
    }

    public void DataCollectionStartResource()
    {
        DataCollectionManager.Instance.StartCollect(com.dorlemex.chosen.sdk.DataCollectType.RESOURCE_LOAD);
    }


    public void DataCollectionStartCreateRole()
    {
        DataCollectionManager.Instance.StartCollect(com.dorlemex.chosen.sdk.DataCollectType.CREATE_ROLE);
    }
    public void DataCollectionDisConnect()
    {
        DataCollectionManager.Instance.SubmitCollect(com.dorlemex.chosen.sdk.DataCollectType.DIS_CONNECT, false);
    }
    public void DataCollectionGameEndSubmit()
    {
        DataCollectionManager.Instance.SubmitCollect(com.dorlemex.chosen.sdk.DataCollectType.GAME_END, false);

    }
    public void SetCreateRoleState()
    {
        // Arms a single create-role submission for DataCollectionCreateRole.
        mIsAdCreateRole = true;
    }
    public void DataCollectionCreateRole()
    {

        // Submits only when armed and then clears the flag, so repeated calls after one
        // SetCreateRoleState send one event.
        if (mIsAdCreateRole)
        {
            DataCollectionManager.Instance.SubmitCollect(com.dorlemex.chosen.sdk.DataCollectType.CREATE_ROLE, true);
            mIsAdCreateRole = false;
        }
    }
    /// <summary>
    /// 进入游戏
    /// </summary>
    public void U3DEnterGame()
    {
        try
        {
            com.dorlemex.chosen.sdk.Android_SDKU3DInterface.CallRegister("EnterGame");
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    #endregion
    public void ForceClearMemoryInterface()
    {
        // The static hook is run only when assigned; otherwise the call does nothing.
        if (ForceClearMemory != null)
        {
            ForceClearMemory();
        }
    }
    #region new sdk
    public void InitFinished(string result)
    {
        try
        {
            // Forwards the result only when a handler has been stored; otherwise it is dropped
            // without a log.
            if (initFinishedHandler != null)
            {
                initFinishedHandler(result);
            }
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    /// <summary>
    /// 获取广告标识符
    /// </summary>
    /// <returns>广告标识符</returns>
    public void U3DGetIDFA()
    {
        try
        {

        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    /// <summary>
    /// 获取客户端标识符
    /// </summary>
    /// <returns>客户端标识符</returns>
    public void U3DGetCID()
    {
        try
        {

        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }

    public void OnGetCIDCallBack(string result)
    {
        // Stores the identifier in Config for later readers; no handler is called.
        Config.cid = result;
    }
    public void OnGetIDFACallBack(string result)
    {
        // Same as OnGetCIDCallBack: the value goes straight into Config.
        Config.idfa = result;
    }
    public void GetLifeCycleCatchCallback(string str)
    {
        LogSystem.LogWarning("=============GetLifeCycleCatchCallback==========="+str);
        // Feeds Config.LifeCycleStr, which LogCollectorInit passes to AwakeInit.
        Config.LifeCycleStr = str;
    }
    public void SetRequestFailedNotification(string str)
    {
        LogSystem.Log(" CacheImageToDocument = " + str);

    }
    public void SetCacheImageToDocument(string str)
    {
        LogSystem.Log(" CacheImageToDocument = " + str);
    }

    /// <summary>
    /// Callback拍照保存返回的路径
    /// </summary>
    /// <param name="str"></param>
    public void SetCacheScreenToDocument(string str)
    {
        LogSystem.Log(" CacheScreenToDocument = " + str);
    }


    /// <summary>
    /// Callback拍照,压缩图片后的保存返回路径
    /// </summary>
    /// <param name="str"></param>
    public void SetCompressImageToDocument(string str)
    {
        LogSystem.Log(" CompressImageToDocument = " + str);
    }

    /// <summary>
    /// Callback从相册或者拍照获取的路径
    /// </summary>
    /// <param name="str"></param>
    public void SetPickImageFromAlbumOrCamera(string str)
    {
        LogSystem.Log(" PickImageFromAlbumOrCamera = " + str);
    }

    /// <summary>
    /// Callback无法一次性发送，分块发送
    /// </summary>
    /// <param name="str"></param>
    public void SetBlockInfoSend(string str)
    {
        LogSystem.Log(" BlockInfoSend = " + str);
    }

    /// <summary>
    /// Callback获取位置信息
    /// </summary>
    /// <param name="str"></param>
    public void SetGetUserLocation(string str)
    {
        LogSystem.Log(" GetUserLocation = " + str);
    }

    /// <summary>
    /// Callback完全发送完信息
    /// </summary>
    /// <param name="str"></param>
    public void SetBlockInfoSendEnd(string str)
    {
        LogSystem.Log(" BlockInfoSendEnd = " + str);
    }

    public void SetTestMethod(string str)
    {
        LogSystem.Log(" BlockInfoSendEnd = " + str);
    }

    /// <summary>
    /// 展示实名认证界面
    /// </summary>
    /// <param name="strAid">Aid.</param>
    public void ShowCentificationView(string strAid)
    {

    }

    /// <summary>
    /// Determines if this instance is iphone x device.
    /// </summary>
    /// <returns><c>true</c> if this instance is iphone x device; otherwise, <c>false</c>.</returns>
    public bool IsiPhoneXDevice()
    {
        return false;
    }

    /// <summary>
    /// Gets the name of the device.
    /// </summary>
    /// <returns>The device name.</returns>
    public string GetDeviceName()
    {
        return string.Empty;
    }
    #region GameCenter
    public void U3DInitGameCenter()
    {
        try
        {

        }
        catch (Exception e)
        {
            LogSystem.LogError("Error:" + e.ToString());
        }
    }

    public void U3DloadAchieveMents(LoadAchieveMentsFinishedHandler handler)
    {
        try
        {

        }
        catch (Exception e)
        {
            LogSystem.LogError("Error:" + e.ToString());
        }
    }

    public void LoadAchieveMentsFinished(string result)
    {
        try
        {
            // Forwards the result only when a handler is stored; otherwise it is silently dropped.
            if (loadAchieveMentsFinishedHandler != null)
            {
                loadAchieveMentsFinishedHandler(result);
            }
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }

    public void U3DShowGameCenterWithCatagory(string category)
    {
        try
        {

        }
        catch (Exception e)
        {
            LogSystem.LogError("Error:" + e.ToString());
        }
    }

    public void U3DShowBanner(string title, string msg)
    {
        try
        {

        }
        catch (Exception e)
        {
            LogSystem.LogError("Error:" + e.ToString());
        }
    }

    public void U3DReportScore(int score, string category)
    {
        try
        {

        }
        catch (Exception e)
        {
            LogSystem.LogError("Error:" + e.ToString());
        }
    }

    public void U3DSubmitAllSavedScores()
    {
        try
        {

        }
        catch (Exception e)
        {
            LogSystem.LogError("Error:" + e.ToString());
        }
    }

    public void U3DReportAchievement(string identifier, double percentComplete)
    {
        try
        {

        }
        catch (Exception e)
        {
            LogSystem.LogError("Error:" + e.ToString());
        }
    }

    public bool U3DUserAuthenticated()
    {
        try
        {

            return false;
        }
        catch (Exception e)
        {
            LogSystem.LogError("Error:" + e.ToString());
            return false;
        }
    }

    public bool U3DIsSupportReplay()
    {
        try
        {

            return false;
        }
        catch (Exception e)
        {
            LogSystem.LogError("Error:" + e.ToString());
            return false;
        }
    }
    #endregion

    #region ReplayTool
    /// <summary>
    /// Sets the on start recording callback.
    /// </summary>
    public delegate void StartRecordingHandler(string result);
    private StartRecordingHandler startRecordingHandler;
    /// <summary>
    /// Sets the on stop recording callback.
    /// </summary>
    public delegate void StopRecordingHandler(string result);
    private StopRecordingHandler stopRecordingHandler;
    /// <summary>
    /// Starts the recording.
    /// 
    /// </summary>
    public void U3DStartRecording(StartRecordingHandler handler)
    {
        try
        {
        }
        catch
        {
            LogSystem.LogWarning("Error :: U3DStartRecording");
        }
    }

    /// <summary>
    /// Stops the recording.
    /// </summary>
    public void U3DStopRecording(StopRecordingHandler handler)
    {
        try
        {
        }
        catch
        {
            LogSystem.LogWarning("Error :: U3DStopRecording");
        }
    }

    /// <summary>
    /// Discards the recording.
    /// </summary>
    public void U3DDiscardRecording()
    {
        try
        {
        }
        catch
        {
            LogSystem.LogWarning("Error :: U3DDiscardRecording");
        }
    }

    /// <summary>
    /// Displays the recording content.
    /// </summary>
    public void U3DDisplayRecordingContent()
    {
        try
        {
        }
        catch
        {
            LogSystem.LogWarning("Error :: U3DDisplayRecordingContent");
        }
    }

    public void OnStartRecordingCallback(string result)
    {
        try
        {
            // Fires the stored start-recording handler if one is set; exceptions from it are
            // caught and logged.
            if (startRecordingHandler != null)
            {
                startRecordingHandler(result);
            }
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }

    public void OnStopRecordingCallback(string result)
    {
        try
        {
            // Same as OnStartRecordingCallback, using the stop-recording handler slot.
            if (stopRecordingHandler != null)
            {
                stopRecordingHandler(result);
            }
        }
        catch (Exception e)
        {
            LogSystem.LogError(e.ToString());
        }
    }
    #endregion
    #endregion

}
