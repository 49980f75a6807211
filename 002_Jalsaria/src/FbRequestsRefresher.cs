/*
 * Polls for app requests every 10 seconds while a user is logged in and their data is fetched. The
 * loop is started at Start and on every UserDataFetchComplete. It is killed by its tag on logout
 * and on destroy.
 */
using ObreMex.SuperInvoke;
using UnityEngine;

public class FbRequestsRefresher : MonoBehaviour
{
	private const float RefreshTime = 10;
	
	private readonly SuperInvokeTag _superInvokeTag = SuperInvoke.CreateTag();
	
	private void Start()
	{
		FbManager.UserDataFetchComplete += StartFetchRequestLoop;
		FbManager.OnUserLogout += StopFetchRequestLoop;
		
		StartFetchRequestLoop();
	}

	private void OnDestroy()
	{
		FbManager.UserDataFetchComplete -= StartFetchRequestLoop; 
		FbManager.OnUserLogout -= StopFetchRequestLoop;
		StopFetchRequestLoop();
	}
	
	private void StartFetchRequestLoop()
	{
		if (FbManager.IsLogged() && FbManager.UserDataFetched)
		{
			FetchRequests();
		}
	}

	private void FetchRequests()
	{
		FbRequestsManager.Instance.FetchRequests();
		// Each pass schedules the next under the shared tag, so one Kill stops the whole chain.
		SuperInvoke.Run(FetchRequests, RefreshTime,_superInvokeTag);
	}
	
	private void StopFetchRequestLoop()
	{
		SuperInvoke.Kill(_superInvokeTag);
	}
}
