/*
 * Keeps a static table of loggers keyed by integer ID and forwards each call to the logger for
 * that ID. Both Log overloads and the LogFormat without a level first create a missing logger with
 * logging enabled. The level-taking LogFormat, ChangeLogEnabling and AddPrefixLog index the table
 * directly, so CreateLogger must have run for that ID. CreateLogger throws on an ID already
 * present and DestroyLogger throws on one that is absent.
 */
using System.Collections.Generic;
using System;

public class Logga {

    static Dictionary<int, JalsariaLogger> LoggersTable = new Dictionary<int, JalsariaLogger>();

    public static void CreateLogger(int idLogger, bool isLogEnabled = true) {
        if (LoggersTable.ContainsKey(idLogger)) {
            throw new Exception("Logger ID " + idLogger + " e' gia' presente. Invent a fucking unique one.");
        } else {
            JalsariaLogger logger = new JalsariaLogger(isLogEnabled);
            LoggersTable.Add(idLogger, logger);
        }
    }

    /// <summary>
    /// Creates first and then adds the prefix, because AddPrefixLog looks the logger up in the
    /// table.
    /// </summary>
    public static void CreateLogger(int idLogger, string prefix, bool isLogEnabled = true) {
        CreateLogger(idLogger, isLogEnabled);
        AddPrefixLog(idLogger, prefix);
    }

    public static void Log(int idLogger, string msg, LoggerLevel loggerLevel = LoggerLevel.L1_NORMAL) {
        if (!LoggersTable.ContainsKey(idLogger)) {
            CreateLogger(idLogger);
        }
        LoggersTable[idLogger].Log(msg, loggerLevel);
    }

    public static void Log(int idLogger, string msg,UnityEngine.GameObject target, LoggerLevel loggerLevel = LoggerLevel.L1_NORMAL) {
        if (!LoggersTable.ContainsKey(idLogger)) {
            CreateLogger(idLogger);
        }
        LoggersTable[idLogger].Log(msg, target, loggerLevel);
    }

    public static void LogFormat(int idLogger, string msg, params object[] args) {
        if (!LoggersTable.ContainsKey(idLogger)) {
            CreateLogger(idLogger);
        }
        LoggersTable[idLogger].LogFormat(msg, LoggerLevel.L1_NORMAL, args);
    }

    public static void LogFormat(int idLogger, LoggerLevel loggerLevel, string msg, params object[] args) {
        LoggersTable[idLogger].LogFormat(msg, loggerLevel, args);
    }

    public static void ChangeLogEnabling(int idLogger, bool logEnabling) {
        LoggersTable[idLogger].ChangeLogEnabling(logEnabling);
    }

    public static void AddPrefixLog(int idLogger, string prefix) {
        LoggersTable[idLogger].AddPrefixLog(prefix);
    }

    public static void DestroyLogger(int idLogger) {
        if (!LoggersTable.ContainsKey(idLogger)) {
            throw new Exception("Logger non presente. DAFUQ you're doing.");
        }

        // After removal the ID is free again, so a later Log call on it builds a fresh logger.
        LoggersTable.Remove(idLogger);
    }
}
