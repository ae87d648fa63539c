using UnityEngine;

/// <summary>
/// Joins the pieces of a message and writes it to Unity's log.
/// </summary>
public static class LogSystem
{
    public static void Log(params object[] args)
    {
        Debug.Log(string.Concat(args));
    }

    public static void LogWarning(params object[] args)
    {
        Debug.LogWarning(string.Concat(args));
    }

    public static void LogError(params object[] args)
    {
        Debug.LogError(string.Concat(args));
    }
}
