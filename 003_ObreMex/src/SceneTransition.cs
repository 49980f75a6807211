/// <summary>
/// A transition names both its source and destination scenes. RETRY_GP is the one value where the
/// two are the same scene.
/// </summary>
public enum SceneTransition
{
    //Normal
    MAIN_TO_SERPE,

    //Special
    MAIN_TO_GP_FIRST_LEVEL,
    SERPE_TO_MAIN,
    SERPE_TO_GP,
    GP_TO_SERPE,
    RETRY_GP,
    GP_TO_BRARETRA,
    SERPE_TO_BRARETRA,
    /// <summary>
    /// The member name reads SEPRE, not SERPE. Any code or serialized data that refers to it by
    /// name uses this exact spelling.
    /// </summary>
    BRARETRA_TO_SEPRE,

    // The names the callers use, each for the transition it means.
    FromHomeToSerpe = MAIN_TO_SERPE,
    FROM_MAINSCREEN_TO_GPLEVEL1 = MAIN_TO_GP_FIRST_LEVEL,
    FromSerpeToHome = SERPE_TO_MAIN,
    FromSerpeToGP = SERPE_TO_GP,
    FROM_GPLEVEL_TO_SERPENTONE = GP_TO_SERPE,
    RESTART_SAME_LEVEL = RETRY_GP,
    FROM_GPLEVEL_TO_DALRAVO = GP_TO_BRARETRA,
    FROM_SERPENTONE_TO_DALRAVO = SERPE_TO_BRARETRA,
    FROM_DALRAVO_TO_SERPENTONE = BRARETRA_TO_SEPRE
}
