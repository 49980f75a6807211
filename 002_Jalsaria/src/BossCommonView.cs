/*
 * Drives a boss's main Animator and an optional hat Animator. initializations decides whether the
 * hat is used, and OnSpawned/OnDespawned switch iAmActive, which gates external triggers. Each hat
 * manager toggles: a call with no hat animation running starts one, and the next call ends it
 * through endHatAnimation.
 */
using UnityEngine;

public class BossCommonView : MonoBehaviour {
	public Animator mainAnimator;
	public Animator hatAnimator;

	private bool hatAnimationStarted;
    private bool iAmActive;


	public void initializations(bool hasTheHat){
        iAmActive = true;
        if(hasTheHat){
			hatAnimationStarted = false;
		}else{
			// Without a hat, hatAnimator is cleared, so callers must not use the hat methods.
			hatAnimator = null;
		}		
	}

    public void OnSpawned(){
        iAmActive = true;
    }

    public void OnDespawned(){
        iAmActive = false;
    }

	public void SelectorOfIdleReturningState (){
		mainAnimator.SetTrigger("EndToIdle");
	}

    public void playThisStateOnAnimatorNow(string trigger){
        if(iAmActive){
			mainAnimator.SetTrigger(trigger);
		}
    }

	public void hatTriggerManager(){
		if (!hatAnimationStarted) {
			hatAnimationStarted = true;
				// The integer Range excludes its upper bound, so selector is 1 to 5. Values 1 to 3
				// (three in five) start SX, and 4 or 5 start DX.
				int selector = Random.Range(1, 6);
				hatAnimator.SetInteger("Type", selector);
				if (selector <4)
					hatAnimator.SetTrigger("StartCappelloSX");
				else
					hatAnimator.SetTrigger("StartCappelloDX");
			} else 
				endHatAnimation();
	}

	public void hatSleepManager(){
		if (!hatAnimationStarted) {
			hatAnimationStarted = true;
				// Yields 1 or 2, so each sleep variant has an even chance.
				int selector = Random.Range(1, 3);
				if (selector == 1)
					hatAnimator.SetTrigger("StartSleepNormally");
				else
					hatAnimator.SetTrigger("StartSleepScarying");
		} else
			endHatAnimation();
	
	}

	public void endHatAnimation (){
		hatAnimator.SetTrigger("CappelloEnd");
		hatAnimationStarted = false;
	}
}
