/*
 * Registers fourteen loggers with Logga at startup, each pairing a LoggersID with a text prefix
 * and a public bool that Unity shows in the Inspector; all the work happens in Awake.
 */
using UnityEngine;

public class LoggersCreatorMView : MonoBehaviour 
{
    /// <summary>
    /// Each bool below is read once, in Awake, and passed as the third argument for the logger with
    /// the matching ID.
    /// </summary>
    public bool FIREWORKS_LOGGER_BOOL;
    public bool TOM_LOGGER_BOOL;
    public bool COLLECT_FLOW_LOGGER_BOOL;
    public bool LEVEL_END_OPERATION_BOOL;
    public bool SETTING_GENERATORS_BOOL;
    public bool MAGIC_BALLS_GENERATOR_BOOL;
    public bool IAP_LOGGER_BOOL;
    public bool LEVEL_PROGRESS_MODEL_BOOL;
    public bool WALLER_BOOL;
    public bool MULTIPLIER_REWARDER_BOOL;
    public bool FLOW_LOGGER_BOOL;
    public bool FACEBOOK;
    public bool SYNC_USER_DATA;
    public bool SYNC_FB_FRIEND_PROGRESS;

    /// <summary>
    /// Unity calls Awake once when the object loads, before any Start on scene objects, so these
    /// loggers are registered before those Start methods run. Because bools pass by value, toggling
    /// a field after Awake does not reach Logga through this code.
    /// </summary>
    public void Awake()
    {
        Logga.CreateLogger(LoggersID.FIREWORKS_LOGGER, "FIREWORKS_LOGGER: ", FIREWORKS_LOGGER_BOOL);
        Logga.CreateLogger(LoggersID.TOM_LOGGER, "TOM LOGGER: ", TOM_LOGGER_BOOL);
        Logga.CreateLogger(LoggersID.COLLECT_FLOW_LOGGER, "COLLECT_FLOW_LOGGER: ", COLLECT_FLOW_LOGGER_BOOL);
        Logga.CreateLogger(LoggersID.LEVEL_END_OPERATION_LOGGER, "LEVEL_END_OPERATION: ", LEVEL_END_OPERATION_BOOL);
        Logga.CreateLogger(LoggersID.SETTING_GENERATORS, "SETTING_GENERATORS: ", SETTING_GENERATORS_BOOL);
        Logga.CreateLogger(LoggersID.MAGIC_BALLS_GENERATOR, "MAGIC_BALLS_GENERATOR: ", MAGIC_BALLS_GENERATOR_BOOL);
        Logga.CreateLogger(LoggersID.IAP_LOGGER, "IAP_LOGGER: ", IAP_LOGGER_BOOL);
        Logga.CreateLogger(LoggersID.LEVEL_PROGRESS_MODEL, "LEVEL_PROG: ", LEVEL_PROGRESS_MODEL_BOOL);
        Logga.CreateLogger(LoggersID.WALLER_LOG, "WALLER_LOG: ", WALLER_BOOL);
        Logga.CreateLogger(LoggersID.MULTIPLIER_REWARDER, "MULTIPLIER_REWARDER: ", MULTIPLIER_REWARDER_BOOL);
        Logga.CreateLogger(LoggersID.FLOW_LOGGER, "FLOW: ", FLOW_LOGGER_BOOL);
        Logga.CreateLogger(LoggersID.FACEBOOK, "FB: ", FACEBOOK);
        Logga.CreateLogger(LoggersID.SYNC_USER_DATA, "SYNC: ", SYNC_USER_DATA);
        Logga.CreateLogger(LoggersID.SYNC_FB_FRIEND_PROGRESS, "FB_FRIENDS ", SYNC_FB_FRIEND_PROGRESS);
    }
}
