/*
 * Drives SnailPluginsUtils the way a game would and plays the device's part. Answers entries
 * supply what native methods return at once, and Answer delivers a device message to the handler
 * of that name. Each test then checks the game callbacks' values, Config, the recorded native
 * calls through AssertSent and, for posts, what the collection server received. All tests share
 * static state: Config, AndroidJavaClass.Answers and Calls, the DataCollectionManager instance and
 * PlayerPrefs.
 */
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using com.dorlemex.chosen.sdk;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each thing the SDK does for the game, through SnailPluginsUtils as the example sets it up.
/// </summary>
public class FeatureTests : HostTest
{
    /// <summary>
    /// Comma-separated key:value pairs. The handler is expected to receive the five values as
    /// strings, in the order current, cores, min, max, name.
    /// </summary>
    private const string CpuLine = "CurCpuFreq:1800,NumCores:8,MinCpuFreq:300,MaxCpuFreq:2400,CpuName:ARMv8";

    [Fact]
    public void StartHandsDeviceMessagesToTheGame()
    {
        // A message with no game callback still lands in Config, which shows that the message
        // object was wired up during set-up.
        Answer("OnGetCIDCallBack", "cid-1");

        Assert.Equal("cid-1", Config.cid);
    }

    [Fact]
    public void ChannelInfoAnswersAtOnceAndByCallback()
    {
        string name = null, anySdk = null, adressId = null, uniqueName = null;
        // These are what the native class returns at once in these tests. getChannelName has no
        // entry, so the immediate name is null.
        AndroidJavaClass.Answers["getChannelAnySDK"] = "any-1";
        AndroidJavaClass.Answers["getChannelAdressId"] = "adress-1";
        AndroidJavaClass.Answers["getChannelUniqueName"] = "unique-1";

        Sdk.GetChannelName(value => name = value);
        Sdk.GetChannelAnySDK(value => anySdk = value);
        Sdk.U3DgetChannelAdressId(value => adressId = value);
        Sdk.GetChannelUniqueName(value => uniqueName = value);
        Assert.Equal(new[] { null, "any-1", "adress-1", "unique-1" }, new[] { name, anySdk, adressId, uniqueName });

        // The later device messages overwrite all four values, including the name that had none.
        Answer("GetChannelNameCallback", "channel-2");
        Answer("OnGetChannelAnySDKCallback", "any-2");
        Answer("OnGetChannelAdressIdCallback", "adress-2");
        Answer("OnGetChannelUniqueNameCallback", "unique-2");
        Assert.Equal(new[] { "channel-2", "any-2", "adress-2", "unique-2" }, new[] { name, anySdk, adressId, uniqueName });
        AssertSent("getChannelName()", "getChannelAnySDK()", "getChannelAdressId()", "getChannelUniqueName()");
    }

    [Fact]
    public void AccountResultsReachTheHandlersAndSuccessSendsTheRegisterEvent()
    {
        RegisterResult common = null, onekey = null;
        Sdk.U3DCommondRegister("user", "pwd", "id", "accessPwd", "1", "seed", "36", "1001", result => common = result);
        Sdk.U3DOnekeyRegister("id", "accessPwd", "1", "seed", "36", "1001", "key", result => onekey = result);

        // msgCode 1 means success. 105 is kept as msgCode, and its message becomes the text
        // API.RESP_RESULT.105.
        Answer("commonRegisterFinished", "1");
        Answer("onekeyRegisterFinished", "105");
        // These two have no game callback registered; the test only needs them to complete without
        // throwing.
        Answer("checkAccountFinished", "1");
        Answer("sendSMSFinished", "1");

        Assert.True(common.IsSuccessful());
        Assert.Equal(105, onekey.msgCode);
        Assert.Equal("API.RESP_RESULT.105", onekey.message);
        // The native OneKeyRegisterServlet takes the channel first and the game id last, unlike
        // the C# call. The event line is the register event sent on success: type 0, an empty
        // account and the 1280*720 screen size.
        AssertSent("commonRegister(user, pwd, id, accessPwd, 1, seed, 36, 1001)", "OneKeyRegisterServlet(1001, id, accessPwd, 1, seed, key, 36)", "event(0, 1001, , 36, 1280*720, 2)");
        // The success also posts the register event to the collection URL as a form: REGISTER's
        // number 0, channel 1001, an empty account and game 36.
        Assert.Equal("POST /collect type=0&channelId=1001&account=&gameId=36", Received("collect", ""));
    }

    [Fact]
    public void ActivationCodesAreFourDigitsOrCapitalsOtherThanO()
    {
        string seen = string.Empty;
        for (int i = 0; i < 1000; i++)
        {
            Sdk.GetActivationCode(code =>
            {
                Assert.Equal(4, code.Length);
                seen += code;
            });
        }

        // Across 1000 codes (4000 characters), every one of the 34 allowed characters is expected
        // to appear: the digits 1 to 9 and every capital except O. 0 is never used.
        Assert.Equal("123456789ABCDEFGHIJKLMNPQRSTUVWXYZ", string.Concat(seen.Distinct().OrderBy(c => c)));
    }

    [Fact]
    public void UpdateCheckAndVersionReachTheirHandlers()
    {
        bool? update = null, checkUpdate = null;
        string version = null;
        Sdk.U3DCheckUpdate(value => update = value, "ios-url", "android-url");
        Sdk.SetCheckUpdate(value => checkUpdate = value);
        Sdk.U3DGetCurrentVersion(value => version = value);

        // Only the exact text "true" becomes true, so "false" gives false for SetCheckUpdate.
        Answer("OnCheckUpdateCallBack", "true");
        Answer("SetCheckUpdate", "false");
        Answer("currentVersionFinished", "2.1.0");

        Assert.True(update);
        Assert.False(checkUpdate);
        Assert.Equal("2.1.0", version);
        // U3DCheckUpdate sends only the Android URL to the device; the iOS one is not passed on.
        AssertSent("checkUpdate(android-url)", "getAppVersion()");
    }

    [Fact]
    public void DeviceQueriesReachTheirHandlers()
    {
        string type = null, memory = null, battery = null, scan = null;
        string[] cpu = null;
        bool? network = null;
        AndroidJavaClass.Answers["getSystemLanguage"] = "zh";

        Sdk.getDeviceType(value => type = value);
        Sdk.U3DCallIsNetworkAvailable(value => network = value);
        Sdk.U3DGetFreeMemorySize(value => memory = value);
        Sdk.U3DGetCpuInfo((curCpuFreq, numCores, minCpuFreq, maxCpuFreq, cpuName) => cpu = new[] { curCpuFreq, numCores, minCpuFreq, maxCpuFreq, cpuName });
        Sdk.GetBatteryLevel(value => battery = value);
        Sdk.U3DStartQRCode(value => scan = value);
        Sdk.U3DGetDeviceToken();
        Sdk.U3DSetCopy("copied");
        Sdk.U3DGetPaste();
        // The language is the one synchronous query here, answered from Answers; the others report
        // only through their callbacks below.
        Assert.Equal("zh", Sdk.U3DCallAndroidLanguage());

        Answer("OngetDeviceTypeCallback", "phone");
        Answer("OncallIsNetworkAvailableCallback", "true");
        Answer("OngetFreeMemorySizeCallback", "512");
        Answer("OngetCpuInfoCallback", CpuLine);
        Answer("OngetBatteryLevelCallback", "80");
        Answer("OnQrCodeCallback", "scanned");
        // IDFA and lifecycle messages have no callback, so they are checked through Config.idfa
        // and Config.LifeCycleStr.
        Answer("OnGetIDFACallBack", "idfa-1");
        Answer("GetLifeCycleCatchCallback", "life-1");

        Assert.Equal(new[] { "phone", "512", "80", "scanned", "idfa-1", "life-1" }, new[] { type, memory, battery, scan, Config.idfa, Config.LifeCycleStr });
        Assert.True(network);
        // The CPU line is split into its five values, still as strings.
        Assert.Equal(new[] { "1800", "8", "300", "2400", "ARMv8" }, cpu);
        AssertSent("getDeviceType()", "callIsNetworkAvailable()", "getFreeMemorySize()", "getCpuInfo()", "getBatteryLevel()", "startQRCode()", "getDeviceID()", "setCopy(copied)", "getPaste()", "getSystemLanguage()");
    }

    [Fact]
    public void MacAddressIsKeptUnlessEmptyAndTakenFromTheFirstInterfaceThatHasOne()
    {
        Sdk.U3DSendMacAddress("AABBCCDDEEFF");
        // An empty address does not replace the kept one.
        Sdk.U3DSendMacAddress(string.Empty);
        Assert.Equal("AABBCCDDEEFF", Config.MacAddress);

        Sdk.GetMacByNetworkInterface();
        string first = NetworkInterface.GetAllNetworkInterfaces().Select(i => i.GetPhysicalAddress().ToString()).FirstOrDefault(a => a != string.Empty);
        // Takes the first interface with a non-empty physical address. On a machine with none, the
        // earlier address must survive, which is why the fallback is there.
        Assert.Equal(first ?? "AABBCCDDEEFF", Config.MacAddress);
    }

    [Fact]
    public void DeviceDataCollectionReportsActivationOnceAndStartOnce()
    {
        // Clears the first-activation mark, so the first init reports activation and start. The
        // second init finds the mark set and sends only the init call.
        PlayerPrefs.SetInt("ActivationFrist", 0);
        Sdk.U3DDataCollectionInit(36, 1, "127.0.0.1", "player", "hero", "2", false, "address");
        Sdk.U3DDataCollectionInit(36, 1, "127.0.0.1", "player", "hero", "2", false, "address");
        Sdk.U3DCollectLogin("player", "hero", 1, "127.0.0.1", 5, false);
        Sdk.U3DCollectCreateRole("hero", 6, true);
        Sdk.U3DCollectLoginAgain(true);
        Sdk.U3DCollectOffLine(7);
        Sdk.U3DCollectBackGround(8, 9);
        Sdk.U3DCollectLoadResource(true, 10);
        Sdk.U3DLoginOut(11, 12);
        Sdk.U3DCustomEvent(3, 13, "content");
        Sdk.U3DCustomEvent(DataCollectType.LOGIN, "1001", "player", "36", "1280*720");
        Sdk.U3DGameStart("1001", "player", "36", "1280*720");
        Sdk.U3DGameEnd("1001", "player", "36", "1280*720");
        Sdk.FrameRateCollect("address", 30);
        Sdk.U3DinitLifeCycleCatch();
        Sdk.U3DEnterGame();

        // The init call carries the collect URL and the screen size, here 1280*720.
        string init = "dataCollectionInit(36, 1, 127.0.0.1, player, hero, 2, " + Config.strCollectUrl + ", 1280*720, address)";
        // collectActivation and collectStart follow only the first init. U3DCollectOffLine(7) is
        // sent as collectOffLine(0, 7), and U3DGameStart and U3DGameEnd are sent as resume and
        // pause.
        AssertSent(init, "collectActivation()", "collectStart()", init, "collectLogin(False, 5)", "collectCreateRole(6)", "collectLoginAgain(True)",
            "collectOffLine(0, 7)", "collectOffLine(8, 9)", "collectLoadResource(True)", "collectLogout(11, 12)", "collectCustomEvent(3, 13, content)",
            "event(1, 1001, player, 36, 1280*720, 2)", "resume(1001, player, 36, 1280*720)", "pause(1001, player, 36, 1280*720)",
            "frameRateCollect(address, 30)", "getLifeCycleID()", "EnterGame()");
    }

    [Fact]
    public void TimedDataCollectionReportsActiveTypesInSeconds()
    {
        // Sent before any resource phase has started, so it must report nothing.
        Sdk.ResourceLoaded(true);
        Sdk.DataCollectionInit(1, "127.0.0.1", "player", "hero", "ad");
        // 1.1 seconds truncates to 1, the value expected for LOGIN, DIS_CONNECT and GAME_END;
        // without the wait they would report 0.
        Thread.Sleep(1100);
        DataCollectionManager.Instance.SubmitCollect(DataCollectType.LOGIN, false);
        Sdk.DataCollectionStartResource();
        Sdk.ResourceLoaded(true);
        Sdk.DataCollectionDisConnect();
        // After removal, the next disconnect reports nothing, as the expected list holds only one
        // collectOffLine.
        Sdk.DataCollectionRemove();
        Sdk.DataCollectionDisConnect();
        // The create-role submit made before DataCollectionStartCreateRole and the second one made
        // after it add nothing. Only one collectCreateRole(0) is expected, with its phase under a
        // second old.
        Sdk.DataCollectionCreateRole();
        Sdk.SetCreateRoleState();
        Sdk.DataCollectionStartCreateRole();
        Sdk.DataCollectionCreateRole();
        Sdk.DataCollectionCreateRole();
        Sdk.DataCollectionGameEndSubmit();

        AssertSent("collectLogin(False, 1)", "collectLoadResource(True)", "collectOffLine(0, 1)", "collectCreateRole(0)", "collectLogout(1, 1)");
    }

    [Fact]
    public void ErrorsArePostedWithTheSessionAndTheDeviceFacts()
    {
        // The device facts come back as one '&'-joined line, and the report's Moblie Name field
        // holds its first part.
        AndroidJavaClass.Answers["getMessage"] = "Pixel&14&2400&300&8192";
        Sdk.LogCollectorInit("hero", "scene-1", "player", true, false);
        Answer("OnOpenGLLogCallbackCallback", "Adreno");
        LogSystem.LogError("error-10");
        Sdk.U3Dcrash();
        Sdk.U3DcrashForNative();
        Sdk.setException();
        Sdk.intentActivity();
        Sdk.U3DSendFileToServer("log.txt", "sid", "server", 100);

        string report = Received("u3derror", "message=error-10");
        Assert.Contains("roleName=hero&", report);
        Assert.Contains("accountName=player&", report);
        // Form encoding turns the space in the key into '+', and each '&' ends a value, so these
        // assertions check whole values.
        Assert.Contains("Moblie+Name=Pixel&", report);
        Assert.Contains("GPU=Adreno&", report);
        // initExceptionCatcher gets the crash URL, an empty value and the error URL, then the
        // config and session values and the two flags in the order passed, and last the log path
        // under persistentDataPath. sendFileToServer takes the number before the server name.
        AssertSent("getMessage()", "initExceptionCatcher(" + Config.crashCollectUrl + ", , " + Config.errorCollectUrl + ", 36, Example, android, hero, player, 2, True, False, "
            + Application.persistentDataPath + "/System.Log)", "crash()", "crashForNative()", "setException()", "intentActivity()", "sendFileToServer(log.txt, sid, 100, server)");
    }

    [Fact]
    public void AnySdkRequestsGoToTheDeviceAndResultsReachTheHandlers()
    {
        string[] login = null, logout = null, switched = null, pay = null;
        string order = null;
        Sdk.AnySdkLogin((ret, uin, sessionid, loginString) => login = new[] { ret, uin, sessionid, loginString });
        // SetAnySdkLogoutCallBack and AnySdkLogout both write logout, so the assertion holds
        // whichever callback the logout result reaches.
        Sdk.SetAnySdkLogoutCallBack((ret, msg) => logout = new[] { ret, msg });
        // AnySdkHas is the account-switch request, and OnAnySdkSwitchAccountResult answers it.
        Sdk.AnySdkHas((ret, msg) => switched = new[] { ret, msg });
        Sdk.PaymentCreateNoOrder("1", "player", "extra", json => order = json);
        Sdk.AnySdkPay("player", "1", "serial", "product", 1, 600, "Gems", "desc", "u1", "front", "back", "token", "order", "sign", (ret, msg) => pay = new[] { ret, msg });
        Sdk.AnySdkLogout((ret, msg) => logout = new[] { ret, msg });
        Sdk.AnysdkCallCreateRoleFunction("hero", "r1", "S1", "1");
        Sdk.AnysdkCallRoleLevelUpFunction(2, "player", "1", "hero");

        // Login results carry four comma-separated values under args; logout and switch pass on
        // only the first two of theirs.
        Answer("OnAnySdkLoginResult", "{\"args\":\"0,u1,s1,token\"}");
        Answer("OnAnySdkLogoutResult", "{\"args\":\"1,bye,s1,t1\"}");
        Answer("OnAnySdkSwitchAccountResult", "{\"args\":\"2,u2,s2,t2\"}");
        Answer("OnAnySdkPaymentCreateNoOrderResult", "{\"order\":7}");
        // The pay text gives success as the first value and an empty second value. The order
        // result reaches its callback as unparsed JSON.
        Answer("OnAnySdkPayResult", "payResult=success");

        Assert.Equal(new[] { "0", "u1", "s1", "token" }, login);
        Assert.Equal(new[] { "1", "bye" }, logout);
        Assert.Equal(new[] { "2", "u2" }, switched);
        Assert.Equal("{\"order\":7}", order);
        Assert.Equal(new[] { "success", string.Empty }, pay);
        AssertSent("doSdkLogin()", "dosdkSwitchAccount()", "doSdkPaymentCreateNoOrder(1, player, extra)",
            "doSdkPay(player, 1, serial, product, 1, 600, Gems, desc, u1, front, back, token, order, sign)", "doSdklogout()",
            "dosdkCallCreateRoleFunction(hero, r1, S1, 1)", "dosdkCallRoleLevelUpFunction(2, player, 1, hero)");
    }

    [Fact]
    public void SharingAndSocialGoToTheDevice()
    {
        string invite = null;
        Sdk.FacebookInviteFriend("link", "image", result => invite = result);
        Answer("CallInviteFriendCallBack", "invited");
        Sdk.ShareVK("title", "content", "image", "url");
        Sdk.ShareFaceBookLevel("title", "content", "image", "url");
        Sdk.U3DRegisterWeChat("wx1");
        Sdk.U3DWeChatCheck();
        Sdk.U3DWeChatShare("title", "content", "path", "url");
        Sdk.U3DWeChatShareWebImage("path", 1);
        Sdk.UnLockGoogleAward("award");
        Sdk.OnShowAchievements();
        Sdk.PlatformLoginBack(2);
        // This property sends nothing to the device, as the sent list shows; it only reads back
        // what was set.
        Sdk.IsInstallWechat = true;
        Assert.True(Sdk.IsInstallWechat);
        Sdk.IsInstallWechat = false;
        Assert.False(Sdk.IsInstallWechat);

        Assert.Equal("invited", invite);
        // Several C# names map to different native ones: ShareFaceBookLevel to shareFBText,
        // U3DWeChatShare to ShareWechatTimeline and U3DWeChatCheck to CheckWechat.
        AssertSent("vkShare(title, content, image, url)", "shareFBText(title, content, image, url)", "RegisterWechat(wx1)", "CheckWechat()",
            "ShareWechatTimeline(title, content, path, url)", "wxShareSendWebImage(path, 1)", "unLockGoogleAward(award)", "onShowAchievements()", "platformLoginBack(2)");
    }

    [Fact]
    public void ScreensAndSystemGoToTheDevice()
    {
        int cleared = 0;
        // The device's clear-memory message ignores its text and calls this static hook once.
        SnailPluginsUtils.ForceClearMemory = () => cleared++;
        Sdk.ShowNotice("url", 1, 2, 0.5f, 0.25f);
        Sdk.U3DOpenURL("url");
        Sdk.ChangeScene("scene-2");
        Sdk.callExitGame();
        Sdk.collectSubmitLogin(3, "hero", "r1", "1", "S1", "player");
        Sdk.collectSubmitLogin(3, "hero", "r1", "1", "S1");
        Sdk.U3DSetDebugModel(true);
        Sdk.InstallFreeStore();
        Sdk.U3DStartCheckAcc(new[] { "install" }, new[] { "run" });
        // The date argument is not among the values sent to localLargeNotification.
        Sdk.U3DNotifySpecialTime("title", "2026-12-13", "context", 1, 2, 3, 4);
        Sdk.U3DStartPushService("key", "host", "80");
        Sdk.U3DStopPushService();
        Answer("ForceClearMemoryInterface", string.Empty);

        Assert.True(Config.debug);
        Assert.Equal(1, cleared);
        // startCheckAcc shows System.String[] because each argument is written with ToString in
        // the recorded call. ShowNotice's floats print as 0.5 and 0.25, and U3DSetDebugModel also
        // sets Config.debug.
        AssertSent("showNotice(url, 1, 2, 0.5, 0.25)", "openURL(url)", "changeScene(scene-2)", "callExitGame()", "collectSubmitLogin(3, hero, r1, 1, S1, player)",
            "collectSubmitLogin(3, hero, r1, 1, S1)", "setDebugModel(True)", "installFreeStore()", "startCheckAcc(System.String[], System.String[])",
            "localLargeNotification(title, context, 1, 2, 3, 4)", "StartPushService(key, host, 80)", "StopPushService()");
    }
}
