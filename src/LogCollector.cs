using System.Collections.Generic;
using System.Net.Http;
using UnityEngine;

/// <summary>
/// Posts each error of Unity's log, with the session's fields and the device's facts, to the
/// error collection URL.
/// </summary>
public class LogCollector : MonoBehaviour
{
    private static readonly HttpClient client = new HttpClient();
    private readonly Dictionary<string, string> fields = new Dictionary<string, string>();
    private readonly Dictionary<string, string> moblieInfo = new Dictionary<string, string>();
    private string url;

    public void SetURL(string url)
    {
        this.url = url;
    }

    public void AwakeInit(string version, string projectName, string roleName, string deviceId, string phoneType, string operatingSystem, string extra1, string extra2,
        string gameId, string lifeCycleId, string sceneId, string accountName, string operatorId, string sdkVersion, string extra3, string extra4, string bundleId)
    {
        fields["version"] = version;
        fields["projectName"] = projectName;
        fields["roleName"] = roleName;
        fields["deviceId"] = deviceId;
        fields["phoneType"] = phoneType;
        fields["operatingSystem"] = operatingSystem;
        fields["extra1"] = extra1;
        fields["extra2"] = extra2;
        fields["gameId"] = gameId;
        fields["lifeCycleId"] = lifeCycleId;
        fields["sceneId"] = sceneId;
        fields["accountName"] = accountName;
        fields["operatorId"] = operatorId;
        fields["sdkVersion"] = sdkVersion;
        fields["extra3"] = extra3;
        fields["extra4"] = extra4;
        fields["bundleId"] = bundleId;
        // Removed first, so that the collector listens once however often it is initialised.
        Application.logMessageReceived -= OnLogMessageReceived;
        Application.logMessageReceived += OnLogMessageReceived;
    }

    public void SetMoblieInfo(string key, string value)
    {
        moblieInfo[key] = value;
    }

    /// <summary>
    /// An error is posted without waiting for the answer. A failed post is not logged, where it
    /// would be reported again.
    /// </summary>
    private void OnLogMessageReceived(string condition, string stackTrace, LogType type)
    {
        if ((type != LogType.Error && type != LogType.Exception) || string.IsNullOrEmpty(url))
        {
            return;
        }
        Dictionary<string, string> report = new Dictionary<string, string>(fields);
        foreach (KeyValuePair<string, string> info in moblieInfo)
        {
            report[info.Key] = info.Value;
        }
        report["message"] = condition;
        report["stackTrace"] = stackTrace;
        client.PostAsync(url, new FormUrlEncodedContent(report));
    }
}
