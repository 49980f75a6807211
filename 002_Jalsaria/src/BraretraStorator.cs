/*
 * Saves, checks and loads boss selfies as JPG files at the paths from BraretraStorageKeysBijector.
 * It also keeps a persisted true/false notification flag through DeepSaver. StoreSelfie writes the
 * file, raises that flag and logs a tracking event, in that order.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using ObreMex.Persistence;

public static class BraretraStorator
{

	public static void StoreSelfie(Texture2D selfieTexture, IDCharacters bossId, ISelfieState selfieState)
	{
		string directoryPath = BraretraStorageKeysBijector.GetStorageDirectory();
		string selfiePath = BraretraStorageKeysBijector.GetStoragePath(bossId);

		// The folder may not exist on the first save, and File.WriteAllBytes does not create
		// missing directories.
		if(!Directory.Exists(directoryPath))
		{
			Directory.CreateDirectory(directoryPath);
		}

		// Replaces any earlier selfie of the same boss, because the file name depends only on the
		// boss id.
		File.WriteAllBytes(selfiePath, selfieTexture.EncodeToJPG());

		ActivateUserNotification();

		TrackSelfie(bossId, selfieState);
	}

	public static bool ExistSelfie(IDCharacters bossId)
	{
		string savedImagePath = BraretraStorageKeysBijector.GetStoragePath(bossId);

		return File.Exists(savedImagePath);
	}

	public static Texture2D GetStoredSelfie(IDCharacters bossId)
	{
		if(!ExistSelfie(bossId)) throw new FileNotFoundException("Il selfie " + bossId + 
			" non esiste, utilizza il metodo booleano ExistSelfie prima di provare a caricarlo");

		string savedImagePath = BraretraStorageKeysBijector.GetStoragePath(bossId);
		
		// LoadImage resizes the texture to the decoded image, so the 0x0 size does not limit the
		// result.
		Texture2D returnTexture = new Texture2D(0, 0);
		returnTexture.LoadImage(File.ReadAllBytes(savedImagePath));

		return returnTexture;
	}

	public static void ActivateUserNotification()
	{
		SetNotification(true);
	}

	public static void DeactivateUserNotification()
	{
		SetNotification(false);
	}

	public static bool ThrereIsNotification()
	{
		bool result = false;

		string storageRegion = BraretraStorageKeysBijector.GetStorageRegion();
		string keyNotification = BraretraStorageKeysBijector.GetNotificationKey();

		bool notificationStored;
		bool outcome;

		// If Load returns false, result stays false whatever notificationStored holds.
		outcome = DeepSaver.Load(out notificationStored, keyNotification, storageRegion);

		if(outcome)
		{
			result = notificationStored;
		}

		return result;
	}

	private static void SetNotification(bool isActive)
	{
		string storageRegion = BraretraStorageKeysBijector.GetStorageRegion();
		string keyNotification = BraretraStorageKeysBijector.GetNotificationKey();

		DeepSaver.Save<bool>(isActive, keyNotification, storageRegion);
	}

	private static void TrackSelfie(IDCharacters idSelfie, ISelfieState selfieState)
	{
		Dictionary<string,string> customParams = new Dictionary<string, string>();
		customParams.Add("Id selfie", idSelfie.ToString());
		// Description is read here, so a null selfieState throws only after the file and flag have
		// been written.
		customParams.Add("Selfie done", selfieState.Description);
		
		TrackingManager.LogEventWithParams("Selfie done", customParams);
	}
}
