/*
 * Links one box GameObject to the board-wide box signals. Every box mediator receives every
 * dispatch, so each handler first checks, through AmITheOne, that the box id names this
 * GameObject. Only then does it forward the call to the BoxView on the same object. Collision
 * signals are the exception: they are forwarded to every box unfiltered, because BoxView compares
 * the box name itself and resets the shadow on boxes that were not hit. OnRegister initialises the
 * view before subscribing, and OnRemove drops the same eight listeners.
 */
using UnityEngine;
using ObreMex.SuperInvoke;

public class BoxMediator : strange.extensions.mediation.impl.Mediator 
{		
	[Inject] public BoxView boxView{get;set;}
	
	[Inject] public BoxFilledDDDSignal boxFilledDDDSignal{get;set;}
	[Inject] public BoxUnFilledDDDSignal boxUnFilledDDDSignal{get;set;}
	
	[Inject] public BoxFreezedDCDSignal boxFreezedDDDSignal{get;set;}
	[Inject] public BoxUnFreezedDDDSignal boxUnFreezedDDDSignal{get;set;}
	[Inject] public NumeWithBoxCollidedDDDSignal numeWithBoxCollidedDDDSignal{get;set;}
	[Inject] public NumeNotCollideWithBoxSignal numeNotCollideWithBoxSignal{get;set;}
	[Inject] public SingleBoxCollectAnimationStartDDDSignal singleBoxCollectAnimationStartDddSignal{get;set;}
	[Inject] public ToggleStateDDDSignal toggleStateDddSignal{get;set;}

	
	public override void OnRegister ()
	{		
		boxView.init();	
		
		boxFilledDDDSignal.AddListener(filled);
		boxUnFilledDDDSignal.AddListener(unFilled);
		
		boxFreezedDDDSignal.AddListener(freezeBox);
		boxUnFreezedDDDSignal.AddListener(unFreezeBox);
		numeWithBoxCollidedDDDSignal.AddListener(OnCollideWithNume);
		numeNotCollideWithBoxSignal.AddListener(OnNotCollideWithNume);
		singleBoxCollectAnimationStartDddSignal.AddListener(activateEnergyBalls);
		toggleStateDddSignal.AddListener(ToggleShadows);
	}
	

	/// <summary>
	/// Each listener added in OnRegister is removed here, so a removed box stops reacting to
	/// dispatches meant for the board.
	/// </summary>
	public override void OnRemove ()
	{
		boxFilledDDDSignal.RemoveListener(filled);		
		boxUnFilledDDDSignal.RemoveListener(unFilled);		
		boxFreezedDDDSignal.RemoveListener(freezeBox);
		boxUnFreezedDDDSignal.RemoveListener(unFreezeBox);	
		numeWithBoxCollidedDDDSignal.RemoveListener(OnCollideWithNume);
		numeNotCollideWithBoxSignal.RemoveListener(OnNotCollideWithNume);
		singleBoxCollectAnimationStartDddSignal.RemoveListener(activateEnergyBalls);
		toggleStateDddSignal.RemoveListener(ToggleShadows);
	}
	
	/// <summary>
	/// Maps the id to a GameObject name through GONamesBijector and compares it with this
	/// mediator's object name. For example, a fill dispatched for one box reaches all boxes, but
	/// only the box whose name matches updates its view.
	/// </summary>
	private bool AmITheOne(IDBoxes idBox)
	{
		string boxName = GONamesBijector.getGOBoxNameFromIDBox(idBox);
		if (boxName.Equals(this.name))
		{
			return true;
		}
		return false;
	}
	
	private void filled(IDBoxes idBox)
	{	
		if (AmITheOne(idBox))
		{
			boxView.fillTheBox();
		}

	}
	private void unFilled(IDBoxes idBox)
	{
		if (AmITheOne(idBox))
		{
			boxView.unfillTheBox();
		}
		
	}
	private void freezeBox(IDBoxes idBox,int visualMovesToBeFreezed)
	{
		if (AmITheOne(idBox))
		{
			boxView.freezeBoxVisually();
			boxView.showMovesToBeFreezed(visualMovesToBeFreezed);
		}
	}
	private void unFreezeBox(IDBoxes idBox)
	{
		if (AmITheOne(idBox))
		{
			boxView.unFreezeBox();
		}
	}
	/// <summary>
	/// Not filtered here: BoxView shadows itself when boxName is its own name and returns to the
	/// plain shadow otherwise.
	/// </summary>
	private void OnCollideWithNume (string boxName,GameColors numeColor)
	{
		boxView.OnCollideWithNume(boxName,numeColor);
	}
	private void OnNotCollideWithNume ()
	{
		boxView.OnNotCollideWithNume();
	}
	private void activateEnergyBalls(int quantity, GameColors color, IDBoxes idBox, MultiplierModel multModel)
	{
		if(AmITheOne(idBox))
		{
			boxView.activateEnergyBalls(quantity,color,idBox,multModel);
		}
	}
	
	/// <summary>
	/// Only ShadowForNume toggles affect boxes; other toggle targets are ignored.
	/// </summary>
	private void ToggleShadows(GOToggleeName toggleeName,ToggleState toggleState)
	{
		if (toggleeName == GOToggleeName.ShadowForNume)
		{
			boxView.ToggleShadow(toggleState);
		}
	}
}
