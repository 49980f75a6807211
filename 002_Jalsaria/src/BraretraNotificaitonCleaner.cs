/*
 * Clears the stored user notification and hides the notification object when CleanNotification is
 * called.
 */
using UnityEngine;
using UnityEngine.UI;

public class BraretraNotificaitonCleaner: MonoBehaviour{

	public GameObject notification;


	//---------METHODS---------------

	public void CleanNotification(){
		BraretraStorator.DeactivateUserNotification ();
		notification.SetActive (false);
	}

}
