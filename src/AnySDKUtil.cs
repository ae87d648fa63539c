/*
 * Lets the game start AnySDK login, logout, account switching, order creation and payment on the
 * device, and report role creation and level-ups. Each request first stores its callback in a
 * per-kind field and then calls the native method through Android_SDKU3DInterface.CallRegister, so
 * the result handler the device calls later finds that callback. Role reports take no callback and
 * get no answer.
 */
using System;
using com.dorlemex.chosen.sdk;
using UnityEngine;

/// <summary>
/// The game's path to the AnySDK login and payment of the device. Requests go to the device; each
/// result comes back as a device message to this component and is handed to the kept callback.
/// </summary>
public class AnySDKUtil : MonoBehaviour
{
    /// <summary>
    /// There is one slot per kind of request. A second request made before the first answer
    /// replaces the callback, and the answer then goes only to the newer one.
    /// </summary>
    private Action<string> loginCallback;
    private Action<string> logoutCallback;
    private Action<string> switchAccountCallback;
    private Action<string> paymentCreateNoOrderCallback;
    private Action<string> payCallback;

    public void doSdkLogin(Action<string> callback)
    {
        loginCallback = callback;
        Android_SDKU3DInterface.CallRegister("doSdkLogin");
    }

    public void doSdklogout(Action<string> callback)
    {
        logoutCallback = callback;
        Android_SDKU3DInterface.CallRegister("doSdklogout");
    }

    /// <summary>
    /// Shares the logout slot with doSdklogout, so whichever of the two ran last receives
    /// OnAnySdkLogoutResult. This one registers the callback without asking the device to log out.
    /// </summary>
    public void setSdkLogoutCallBack(Action<string> callback)
    {
        logoutCallback = callback;
    }

    public void dosdkSwitchAccount(Action<string> callback)
    {
        switchAccountCallback = callback;
        Android_SDKU3DInterface.CallRegister("dosdkSwitchAccount");
    }

    public void doSdkPaymentCreateNoOrder(string serverid, string accountID, string extra, Action<string> callback)
    {
        paymentCreateNoOrderCallback = callback;
        Android_SDKU3DInterface.CallRegister("doSdkPaymentCreateNoOrder", serverid, accountID, extra);
    }

    public void doSdkPay(string account, string serverid, string serial, string productid, int amount, int price, string productName, string desc, string userId,
        string fontURL, string backURL, string token, string channelOrder, string signature, Action<string> callback)
    {
        // amount and price travel as ints and the rest as strings, in exactly the order the native
        // method takes them.
        payCallback = callback;
        Android_SDKU3DInterface.CallRegister("doSdkPay", account, serverid, serial, productid, amount, price, productName, desc, userId, fontURL, backURL, token, channelOrder, signature);
    }

    public void dosdkCallCreateRoleFunction(string roleName, string roleId, string serverName, string serverId)
    {
        Android_SDKU3DInterface.CallRegister("dosdkCallCreateRoleFunction", roleName, roleId, serverName, serverId);
    }

    public void dosdkCallRoleLevelUpFunction(int level, string account, string serverId, string roleName)
    {
        Android_SDKU3DInterface.CallRegister("dosdkCallRoleLevelUpFunction", level, account, serverId, roleName);
    }

    public void OnAnySdkLoginResult(string result)
    {
        Hand(loginCallback, result);
    }

    public void OnAnySdkLogoutResult(string result)
    {
        Hand(logoutCallback, result);
    }

    public void OnAnySdkSwitchAccountResult(string result)
    {
        Hand(switchAccountCallback, result);
    }

    public void OnAnySdkPaymentCreateNoOrderResult(string result)
    {
        Hand(paymentCreateNoOrderCallback, result);
    }

    public void OnAnySdkPayResult(string result)
    {
        Hand(payCallback, result);
    }

    /// <summary>
    /// Passes the device's string on unparsed. When no callback is kept for that kind, for example
    /// a result the game never asked for, the result is dropped.
    /// </summary>
    private static void Hand(Action<string> callback, string result)
    {
        if (callback != null)
        {
            callback(result);
        }
    }
}
