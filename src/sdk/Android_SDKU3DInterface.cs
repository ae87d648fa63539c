/*
 * Routes calls to and from one native class. CallRegister calls a void static method by name and
 * getCallRegister calls one that returns a string; both turn any exception into an error log entry
 * instead of throwing. The named static wrappers only fix the native method name, and that string,
 * not the C# name, is what the device sees. The instance methods are the receiving end: the device
 * addresses them by method name on the message object, and each passes the text on to
 * SnailPluginsUtils.getInstance, converting it only for the two update checks.
 */
using System;
using UnityEngine;

namespace com.dorlemex.chosen.sdk
{
    /// <summary>
    /// The bridge to the native SDK. Its static side sends the game's requests to the device; as the
    /// component that InitSDK puts on the message object, it hands each message of the device to
    /// the SnailPluginsUtils callback of the same name.
    /// </summary>
    public class Android_SDKU3DInterface : MonoBehaviour
    {
        /// <summary>
        /// Created once, when the type is first used, so every call goes to the same native class
        /// named by SnailPluginsUtils.SDK_JAVA_CLASS_UPDATE.
        /// </summary>
        private static readonly AndroidJavaClass javaClass = new AndroidJavaClass(SnailPluginsUtils.SDK_JAVA_CLASS_UPDATE);

        public static void CallRegister(string name, params object[] args)
        {
            try
            {
                javaClass.CallStatic(name, args);
            }
            catch (Exception e)
            {
                // The error goes through LogSystem.LogError into Unity's log. There, a
                // LogCollector with a URL set posts it like any other error, and the game's call
                // simply returns.
                LogSystem.LogError(e.ToString());
            }
        }

        public static string getCallRegister(string name)
        {
            try
            {
                return javaClass.CallStatic<string>(name);
            }
            catch (Exception e)
            {
                LogSystem.LogError(e.ToString());
            }
            // A failed call gives the empty string, which callers cannot tell apart from a native
            // method that answered with an empty string.
            return string.Empty;
        }

        public static void InstallFreeStore()
        {
            CallRegister("installFreeStore");
        }

        public static void StartCheckAcc(string[] cantInstalls, string[] cantRuns)
        {
            // The two arrays become the two elements of args, so the native method receives two
            // array arguments.
            CallRegister("startCheckAcc", cantInstalls, cantRuns);
        }

        public static string GetChannelUniqueName()
        {
            return getCallRegister("getChannelUniqueName");
        }

        public static void changeScene(string sceneId)
        {
            CallRegister("changeScene", sceneId);
        }

        public static void callExitGame()
        {
            CallRegister("callExitGame");
        }

        /// <summary>
        /// The two overloads differ only in accountId; the number of arguments passed decides which
        /// native overload runs.
        /// </summary>
        public static void collectSubmitLogin(int roleLevel, string roleName, string roleId, string serverId, string serverName, string accountId)
        {
            CallRegister("collectSubmitLogin", roleLevel, roleName, roleId, serverId, serverName, accountId);
        }

        public static void collectSubmitLogin(int roleLevel, string roleName, string roleId, string serverId, string serverName)
        {
            CallRegister("collectSubmitLogin", roleLevel, roleName, roleId, serverId, serverName);
        }

        public static string getSystemLanguage()
        {
            return getCallRegister("getSystemLanguage");
        }

        public static void StartQRCode()
        {
            CallRegister("startQRCode");
        }

        public static void OpenURL(string url)
        {
            CallRegister("openURL", url);
        }

        /// <summary>
        /// The device calls these by exact method name, so renaming one, even by changing case,
        /// stops its messages from arriving. Each takes a single string argument.
        /// </summary>
        public void GetChannelNameCallback(string str)
        {
            SnailPluginsUtils.getInstance.GetChannelNameCallback(str);
        }

        public void OnGetChannelAnySDKCallback(string str)
        {
            SnailPluginsUtils.getInstance.OnGetChannelAnySDKCallback(str);
        }

        public void OnGetChannelAdressIdCallback(string str)
        {
            SnailPluginsUtils.getInstance.OnGetChannelAdressIdCallback(str);
        }

        public void OnGetChannelUniqueNameCallback(string str)
        {
            SnailPluginsUtils.getInstance.OnGetChannelUniqueNameCallback(str);
        }

        public void registerSuccessed(string str)
        {
            SnailPluginsUtils.getInstance.registerSuccessed(str);
        }

        public void commonRegisterFinished(string str)
        {
            SnailPluginsUtils.getInstance.commonRegisterFinished(str);
        }

        public void checkAccountFinished(string str)
        {
            SnailPluginsUtils.getInstance.checkAccountFinished(str);
        }

        public void onekeyRegisterFinished(string str)
        {
            SnailPluginsUtils.getInstance.onekeyRegisterFinished(str);
        }

        public void mobileregisterFinished(string str)
        {
            SnailPluginsUtils.getInstance.mobileregisterFinished(str);
        }

        public void sendSMSFinished(string str)
        {
            SnailPluginsUtils.getInstance.sendSMSFinished(str);
        }

        public void OnCheckUpdateCallBack(string str)
        {
            // Only the exact text "true" counts as true; "True", "1" or an empty string all give
            // false. SetCheckUpdate reads its text the same way.
            SnailPluginsUtils.getInstance.OnCheckUpdateCallBack(str == "true");
        }

        public void SetCheckUpdate(string str)
        {
            SnailPluginsUtils.getInstance.SetCheckUpdate(str == "true");
        }

        public void currentVersionFinished(string str)
        {
            SnailPluginsUtils.getInstance.currentVersionFinished(str);
        }

        public void OngetDeviceTypeCallback(string str)
        {
            SnailPluginsUtils.getInstance.OngetDeviceTypeCallback(str);
        }

        public void OncallIsNetworkAvailableCallback(string str)
        {
            SnailPluginsUtils.getInstance.OncallIsNetworkAvailableCallback(str);
        }

        public void OngetFreeMemorySizeCallback(string str)
        {
            SnailPluginsUtils.getInstance.OngetFreeMemorySizeCallback(str);
        }

        /// <summary>
        /// The CPU line arrives as raw key:value text and is passed on unparsed.
        /// </summary>
        public void OngetCpuInfoCallback(string str)
        {
            SnailPluginsUtils.getInstance.OngetCpuInfoCallback(str);
        }

        public void OngetBatteryLevelCallback(string str)
        {
            SnailPluginsUtils.getInstance.OngetBatteryLevelCallback(str);
        }

        public void OnQrCodeCallback(string str)
        {
            SnailPluginsUtils.getInstance.OnQrCodeCallback(str);
        }

        public void OnGetCIDCallBack(string str)
        {
            SnailPluginsUtils.getInstance.OnGetCIDCallBack(str);
        }

        public void OnGetIDFACallBack(string str)
        {
            SnailPluginsUtils.getInstance.OnGetIDFACallBack(str);
        }

        public void GetLifeCycleCatchCallback(string str)
        {
            SnailPluginsUtils.getInstance.GetLifeCycleCatchCallback(str);
        }

        public void OnOpenGLLogCallbackCallback(string str)
        {
            SnailPluginsUtils.getInstance.OnOpenGLLogCallbackCallback(str);
        }

        public void CallInviteFriendCallBack(string str)
        {
            SnailPluginsUtils.getInstance.CallInviteFriendCallBack(str);
        }

        public void ForceClearMemoryInterface(string str)
        {
            // The message text is ignored; the message only triggers the clear.
            SnailPluginsUtils.getInstance.ForceClearMemoryInterface();
        }
    }
}
