/*
 * On each enable, shows the notification object exactly when BraretraStorator reports one.
 */
using UnityEngine;

public class BraretraNotificationShower : MonoBehaviour {

	public GameObject notification;

	//-------Unity callbacks----
	void OnEnable(){
		notification.SetActive (BraretraStorator.ThrereIsNotification ());
	}
}
