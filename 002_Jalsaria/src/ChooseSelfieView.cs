using UnityEngine;
using strange.extensions.mediation.impl;

public class ChooseSelfieView : View
{
	
	public IDCharacters SelfieBoss = IDCharacters.MR_BEEN_EVIL;

	[Inject]
	public IBraretraInfoModel BraretraInfoModel { get; set;}

	public void init(){
	}

	/// <summary>
	/// Sets the boss in Awake so the model holds it before DalravoStartCommand reads it.
	/// </summary>
	protected override void Awake(){
		base.Awake();
		this.BraretraInfoModel.SelfieBoss = SelfieBoss;
	}

}
