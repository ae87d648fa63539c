/*
 * Each test registers a handler through the SDK wrapper, then fakes a device message with Answer
 * and checks the handler's result, the Java calls recorded, the logged errors and the POSTs seen
 * by the shared collect server. The base constructor clears calls, answers and errors before each
 * test, and tests run one at a time because the host state is static.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that those features rest on: their branches and error paths.
/// </summary>
public class RuleTests : HostTest
{
    [Fact]
    public void ResultCodesAreNumbersElseMinusOneEvenWhenEmpty()
    {
        RegisterResult result = null;
        Sdk.U3DCommondRegister("user", "pwd", "id", "accessPwd", "1", "seed", "36", "1001", value => result = value);

        // "busy" is not a number, so msgCode falls back to -1 and the message names the bad text.
        Answer("commonRegisterFinished", "busy");
        Assert.Equal(-1, result.msgCode);
        Assert.Equal("Unsupported msgCode:busy", result.message);

        result = null;
        // Empty text also gives -1, and no error is logged for it.
        Answer("commonRegisterFinished", string.Empty);
        Assert.Equal(-1, result.msgCode);
        Assert.Empty(Errors);
    }

    [Theory]
    [InlineData("registerSuccessed")]
    [InlineData("commonRegisterFinished")]
    [InlineData("onekeyRegisterFinished")]
    [InlineData("mobileregisterFinished")]
    public void OnlyASuccessfulRegistrationSendsTheRegisterEvent(string callback)
    {
        // "0" counts as a failed registration: no Java event, and no POST arrives within 300 ms.
        Answer(callback, "0");
        AssertSent();
        Assert.Null(Received("collect", string.Empty, 300));

        Answer(callback, "1");
        AssertSent("event(0, 1001, , 36, 1280*720, 2)");
        // Received drops queued requests that don't match, so this waits for the collect POST.
        Assert.Equal("POST /collect type=0&channelId=1001&account=&gameId=36", Received("collect", string.Empty));
    }

    [Fact]
    public void CpuInfoWithAKeyMissingReachesNoHandler()
    {
        bool called = false;
        Sdk.U3DGetCpuInfo((curCpuFreq, numCores, minCpuFreq, maxCpuFreq, cpuName) => called = true);

        // CpuName is missing, so the handler is skipped and one error is logged.
        Answer("OngetCpuInfoCallback", "CurCpuFreq:1800,NumCores:8,MinCpuFreq:300,MaxCpuFreq:2400");

        Assert.False(called);
        Assert.Single(Errors);
    }

    [Fact]
    public void OnlyLowercaseTrueMeansANetwork()
    {
        bool? network = null;
        Sdk.U3DCallIsNetworkAvailable(value => network = value);

        // Only the exact text "true" counts, so "True" and empty both give false.
        Answer("OncallIsNetworkAvailableCallback", "True");
        Assert.False(network);

        network = null;
        Answer("OncallIsNetworkAvailableCallback", string.Empty);
        Assert.False(network);
    }

    [Fact]
    public void NoticePageTruncatesOffsetsAndRefusesAnEmptyUrl()
    {
        // 12.7 and -3.9 are cut toward zero to 12 and -3. The empty URL logs one error and sends
        // no call.
        Sdk.ShoWebPage("url", 12.7f, -3.9f, 0.5f, 0.25f);
        Sdk.ShoWebPage(string.Empty, 1, 2, 0.5f, 0.25f);

        AssertSent("showNotice(url, 12, -3, 0.5, 0.25)");
        Assert.Single(Errors);
    }

    [Fact]
    public void LogCollectorTakesAFourFieldMessageAndSendsNothingWithoutUrl()
    {
        string url = Config.u3dErrorCollectUrl;
        // try/finally puts the shared static URL back for later tests.
        Config.u3dErrorCollectUrl = string.Empty;
        try
        {
            // getMessage is stubbed with four &-separated fields, which init accepts.
            AndroidJavaClass.Answers["getMessage"] = "Pixel&14&2400&300";
            Sdk.LogCollectorInit("hero", "scene-1", "player", true, true);
            Assert.Empty(Errors);

            LogSystem.LogError("error-unsent");
            Assert.Null(Received("u3derror", "message=error-unsent", 500));
        }
        finally
        {
            Config.u3dErrorCollectUrl = url;
        }
    }

    [Fact]
    public void AnySdkResultsTooShortGiveNullsAndPayTakesTheTextAfterTheFirstEquals()
    {
        string[] login = null, pay = null;
        Sdk.AnySdkLogin((ret, uin, sessionid, loginString) => login = new[] { ret, uin, sessionid, loginString });
        Sdk.AnySdkPay("player", "1", "serial", "product", 1, 600, "Gems", "desc", "u1", "front", "back", "token", "order", "sign", (ret, msg) => pay = new[] { ret, msg });

        // Login needs four comma fields and gets two, so every value is null.
        Answer("OnAnySdkLoginResult", "{\"args\":\"0,u1\"}");
        Answer("OnAnySdkPayResult", "no equals");
        Assert.Null(pay);
        // The answer splits at its first '=', giving ret "fail" and an empty msg.
        Answer("OnAnySdkPayResult", "result=fail=late");

        Assert.Equal(new string[4], login);
        Assert.Equal(new[] { "fail", string.Empty }, pay);
    }
}
