/*
 * Wraps Unity's Debug logging so that each instance can be switched on or off and can put a fixed
 * prefix on its messages. A message is written only when both the static
 * TrippyGlobalVar.GlobalLoggerEnabled flag and this instance's flag are true. The level then
 * chooses between Debug.Log, Debug.LogWarning and Debug.LogError.
 */
using UnityEngine;

public class JalsariaLogger
{
    /// <summary>
    /// Per-instance switch, set by the constructor and changed by ChangeLogEnabling; it can only
    /// narrow the global flag, never override it.
    /// </summary>
    bool isGlobalLogEnabled;

    /// <summary>
    /// Put in front of every message; it stays empty until AddPrefixLog replaces it.
    /// </summary>
    string PREFIX = string.Empty;

    public JalsariaLogger(bool isLogEnabled)
    {
        this.isGlobalLogEnabled = isLogEnabled;
    }

    public void ChangeLogEnabling(bool logEnabling)
    {
        this.isGlobalLogEnabled = logEnabling;
    }

    public void Log(string msg, LoggerLevel loggerLevel = LoggerLevel.L1_NORMAL)
    {
        if (TrippyGlobalVar.GlobalLoggerEnabled && this.isGlobalLogEnabled)
        {
            msg = PREFIX + msg;
            // A level outside the three handled cases writes nothing.
            switch (loggerLevel)
            {
                case LoggerLevel.L1_NORMAL:
                    Debug.Log(msg);
                    break;
                case LoggerLevel.L2_WARNING:
                    Debug.LogWarning(msg);
                    break;
                case LoggerLevel.L3_ERROR:
                    Debug.LogError(msg);
                    break;
            }
        }
    }

    /// <summary>
    /// target is handed to Unity as the context object, so selecting the entry in the Console
    /// highlights that object.
    /// </summary>
    public void Log(string msg, GameObject target, LoggerLevel loggerLevel = LoggerLevel.L1_NORMAL)
    {
        if (TrippyGlobalVar.GlobalLoggerEnabled && this.isGlobalLogEnabled)
        {
            msg = PREFIX + msg;
            switch (loggerLevel)
            {
                case LoggerLevel.L1_NORMAL:
                    Debug.Log(msg, target);
                    break;
                case LoggerLevel.L2_WARNING:
                    Debug.LogWarning(msg, target);
                    break;
                case LoggerLevel.L3_ERROR:
                    Debug.LogError(msg, target);
                    break;
            }
        }
    }

    public void LogFormat(string msg, LoggerLevel loggerLevel = LoggerLevel.L1_NORMAL, params object[] args)
    {
        if (TrippyGlobalVar.GlobalLoggerEnabled && this.isGlobalLogEnabled)
        {
            // The prefix becomes part of the format string, so any braces in it are read as
            // placeholders by the format call.
            msg = PREFIX + msg;
            switch (loggerLevel)
            {
                case LoggerLevel.L1_NORMAL:
                    Debug.LogFormat(msg, args);
                    break;
                case LoggerLevel.L2_WARNING:
                    Debug.LogWarningFormat(msg, args);
                    break;
                case LoggerLevel.L3_ERROR:
                    Debug.LogErrorFormat(msg, args);
                    break;
            }
        }
    }

    public void AddPrefixLog(string prefix)
    {
        // Replaces any earlier prefix instead of adding to it.
        this.PREFIX = prefix;
    }
}
