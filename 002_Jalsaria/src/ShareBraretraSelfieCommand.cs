/*
 * Shares a boss's stored selfie, taking the boss id from the ShareBraretraSelfieSignal payload. If
 * the JPG exists, it logs a tracking event and then dispatches ShareItemsSignal with the file path
 * and the localized text. Otherwise it only logs a warning.
 */
using UnityEngine;
using strange.extensions.command.impl;
using System.Collections.Generic;

public class ShareBraretraSelfieCommand : Command {

	[Inject]
	public IDCharacters bossSelfie { get; set; }

	[Inject]
	public ShareItemsSignal ShareItemsSignal {get;set;}


	public override void Execute ()
	{
		// The file is missing if it was never saved or has been removed, and in that case nothing
		// is shared.
		if(BraretraStorator.ExistSelfie(bossSelfie))
		{
			Track();

			ShareItemsTO toShare = new ShareItemsTO();
			toShare.ShareImageAndText(BraretraStorageKeysBijector.GetStoragePath(bossSelfie), getSharingText(bossSelfie));

			ShareItemsSignal.Dispatch(toShare);
		}
		else
		{
			Debug.LogWarning("Il selfie non è stato trovato sul disco. O è stato cancellato dal disco oppure è ancora in fase di elaborazione");
		}
	}

	private void Track()
	{
    	Dictionary<string,string> customParams = new Dictionary<string, string>();
    	customParams.Add("ID Character", bossSelfie.ToString());

    	TrackingManager.LogEventWithParams("Selfie share", customParams);
	}
	
	private string getSharingText(IDCharacters bossDefeated)
	{
		// Ids outside the five bosses fall to default and share an empty text.
		string result = string.Empty;
		switch (bossDefeated) {
		    case IDCharacters.MR_BEEN_EVIL:
				result = I2.Loc.ScriptLocalization.Get("Dalravo/BraretraSharing1");
				break;
			case IDCharacters.MOONIEMAN_EVIL:
				result = I2.Loc.ScriptLocalization.Get("Dalravo/BraretraSharing2");
				break;
			case IDCharacters.VAMPY_MAN_EVIL:
				result = I2.Loc.ScriptLocalization.Get("Dalravo/BraretraSharing3");
				break;
			case IDCharacters.JOHN_ONE_EYE_EVIL:
				result = I2.Loc.ScriptLocalization.Get("Dalravo/BraretraSharing4");
				break;
			case IDCharacters.JUSTY_MAN_EVIL:
				result = I2.Loc.ScriptLocalization.Get("Dalravo/BraretraSharing5");
				break;
			default:

				break;
		}
		return result;
	}
}
