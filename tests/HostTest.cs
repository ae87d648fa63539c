using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Sets the host up once, as the example does, and gives each test a device with no calls and no
/// answers yet.
/// </summary>
public abstract class HostTest
{
    protected static readonly CollectServer Server;
    protected static readonly List<string> Errors = new List<string>();

    static HostTest()
    {
        Server = Example.Start();
        Application.logMessageReceived += (condition, stackTrace, type) =>
        {
            if (type == LogType.Error)
            {
                Errors.Add(condition);
            }
        };
    }

    protected HostTest()
    {
        AndroidJavaClass.Calls.Clear();
        AndroidJavaClass.Answers.Clear();
        Errors.Clear();
    }

    protected static SnailPluginsUtils Sdk
    {
        get { return SnailPluginsUtils.getInstance; }
    }

    /// <summary>
    /// The device's message, as UnitySendMessage delivers it to the message object.
    /// </summary>
    protected static void Answer(string method, string text)
    {
        GameObject.Find(Config.MessageName).SendMessage(method, text);
    }

    protected static void AssertSent(params string[] calls)
    {
        Assert.Equal(calls.Select(call => SnailPluginsUtils.SDK_JAVA_CLASS_UPDATE + "." + call), AndroidJavaClass.Calls);
    }

    /// <summary>
    /// The first POST to the path that holds the text, or null when none comes in time.
    /// </summary>
    protected static string Received(string path, string text, int milliseconds = 5000)
    {
        string request;
        while (Server.Requests.TryTake(out request, milliseconds))
        {
            if (request.StartsWith("POST /" + path + " ") && request.Contains(text))
            {
                return request;
            }
        }
        return null;
    }
}
