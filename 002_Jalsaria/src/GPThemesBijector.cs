/// <summary>
/// Maps each GPTheme to two strings: a Resources path under Sounds/GP_Themes and a sound ID. Both
/// switches list the same six themes and throw for any other value, so a new theme needs a case in
/// each.
/// </summary>
public static class GPThemesBijector{

	private const string GP_THEMES_FOLDER = "Sounds/GP_Themes";

	/// <summary>
	/// Appends the suffix _GP_Theme to the file name, e.g. GPTheme.Eroica gives
	/// Sounds/GP_Themes/Eroica_GP_Theme.
	/// </summary>
	public static string GetResourcePath(GPTheme gpTheme){

		string gpFileName=string.Empty;

		switch(gpTheme){
		case GPTheme.CollectLaugh:
			gpFileName = "CollectLaugh_GP_Theme";
			break;
		case GPTheme.Eroica:
			gpFileName = "Eroica_GP_Theme";
			break;	
		case GPTheme.GameplayPuro:
			gpFileName = "GameplayPuro_GP_Theme";
			break;
		case GPTheme.PreferitaDio:
			gpFileName = "PreferitaDio_GP_Theme";
			break;	
		case GPTheme.TimeLevel:
			gpFileName = "TimeLevel_GP_Theme";
			break;			
		case GPTheme.BossSong:
			gpFileName = "BossSong_GP_Theme";
			break;						
		default:			
			throw new System.Exception("Valore enum non valido");

		}

		return GP_THEMES_FOLDER+"/"+gpFileName;

	}

	/// <summary>
	/// Returns the bare theme name, e.g. GPTheme.BossSong gives BossSong.
	/// </summary>
	public static string GetSoundID(GPTheme gpTheme){
		
		string soundID=string.Empty;
		
		switch(gpTheme){
		case GPTheme.CollectLaugh:
			soundID = "CollectLaugh";
			break;
		case GPTheme.Eroica:
			soundID = "Eroica";
			break;	
		case GPTheme.GameplayPuro:
			soundID = "GameplayPuro";
			break;	
		case GPTheme.PreferitaDio:
			soundID = "PreferitaDio";
			break;	
		case GPTheme.TimeLevel:
			soundID = "TimeLevel";
			break;		
		case GPTheme.BossSong:
			soundID = "BossSong";
			break;			
		default:			
			throw new System.Exception("Valore enum non valido");
			
		}
		
		return soundID;
		
	}

}
