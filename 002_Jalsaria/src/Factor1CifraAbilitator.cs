/*
 * Activates at most one of the cifre objects: a call with 3 turns on cifre[2] and every other
 * entry off, while 0 or anything above cifre.Length turns all of them off.
 */
using UnityEngine;

public class Factor1CifraAbilitator : MonoBehaviour
{
	public GameObject[] cifre;

	public void abilitaCifra(int cifra)
	{
		for(int i = 0;i < cifre.Length; i++)
		{
			if(cifra == i+1)//array 0 based, cifra 1 based
			{
				cifre[i].gameObject.SetActive(true);
			}
			else
			{
				cifre[i].gameObject.SetActive(false);
			}
		}
	}

}
