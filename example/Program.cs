// The example: does the host's part. It sets Config, starts the collection server stand-in, creates
// the scene's message object and calls InitSDK; then, as the game, it makes a few calls and, as the
// device, answers them with GameObject.SendMessage, printing what the game's handlers receive.
using System;
using com.dorlemex.chosen.sdk;
using UnityEngine;

public static class Example
{
    /// <summary>
    /// The host's set-up, as a game's scene does it before any call to the SDK.
    /// </summary>
    public static CollectServer Start()
    {
        CollectServer server = new CollectServer("127.0.0.1");
        Config.MessageName = "SDKMessage";
        Config.bNeedDataCollect = true;
        Config.bANYSDK = true;
        Config.channelId = "1001";
        Config.gameId = "36";
        Config.strChannelName = "android";
        Config.operatorId = "2";
        Config.version = "1.0.0";
        Config.ProjectName = "Example";
        Config.BundleIdentifier = "com.example.game";
        Config.strCollectUrl = server.Url + "collect";
        Config.u3dErrorCollectUrl = server.Url + "u3derror";
        Config.crashCollectUrl = server.Url + "crash";
        Config.errorCollectUrl = server.Url + "error";
        new GameObject(Config.MessageName);
        SnailPluginsUtils.getInstance.InitSDK();
        return server;
    }

    public static void Main()
    {
        CollectServer server = Start();
        GameObject device = GameObject.Find(Config.MessageName);
        SnailPluginsUtils sdk = SnailPluginsUtils.getInstance;

        sdk.U3DCommondRegister("player", "secret", "access", "accessPwd", "1", "seed", Config.gameId, Config.channelId,
            result => Console.WriteLine("game: registration " + result.msgCode + " " + result.message + " successful " + result.IsSuccessful()));
        device.SendMessage("commonRegisterFinished", "1");

        sdk.GetActivationCode(code => Console.WriteLine("game: activation code " + code));

        sdk.U3DCallIsNetworkAvailable(isNetwork => Console.WriteLine("game: network " + isNetwork));
        device.SendMessage("OncallIsNetworkAvailableCallback", "true");

        sdk.U3DGetCpuInfo((curCpuFreq, numCores, minCpuFreq, maxCpuFreq, cpuName) =>
            Console.WriteLine("game: CPU " + cpuName + ", " + numCores + " cores, " + minCpuFreq + " to " + maxCpuFreq + ", now " + curCpuFreq));
        device.SendMessage("OngetCpuInfoCallback", "CurCpuFreq:1800,NumCores:8,MinCpuFreq:300,MaxCpuFreq:2400,CpuName:ARMv8");

        sdk.DataCollectionInit(1, "127.0.0.1", "player", "hero", "ad");
        DataCollectionManager.Instance.SubmitCollect(DataCollectType.LOGIN, true);

        AndroidJavaClass.Answers["getMessage"] = "Pixel&14&2400&300&8192";
        sdk.LogCollectorInit("hero", "1", "player", true, true);
        LogSystem.LogError("example error");

        sdk.AnySdkLogin((ret, uin, sessionid, loginString) =>
            Console.WriteLine("game: AnySDK login " + ret + " " + uin + " " + sessionid + " " + loginString));
        device.SendMessage("OnAnySdkLoginResult", "{\"args\":\"0,u1001,s2002,token\"}");

        // The registration event and the error report are posted in the background.
        string request;
        for (int i = 0; i < 2 && server.Requests.TryTake(out request, 5000); i++)
        {
        }
    }
}
