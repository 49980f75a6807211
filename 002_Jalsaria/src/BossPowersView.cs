/*
 * Throws the boss's powers at board boxes on a staggered timer and holds player input off while
 * any thrown container is still in the scene. ThrowPowers adds the batch size to a counter,
 * schedules one container per power, and emits wants-to-attack and finished-attack signals around
 * the throws. PowersContainerDestroyed counts each container down. When the count returns to zero,
 * exitOperations ends the attack animation and hands the turn back with origin BOSS.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using System.Collections.Generic;
using ObreMex.SuperInvoke;

public class BossPowersView : View
{
    Transform[] boxes;
    Transform POWERS_CONTAINER_GO;
    public Transform powersContainerPrefab;

    /// <summary>
    /// Counts thrown containers not yet destroyed; inputIsActive records whether the return to zero
    /// has already been acted on.
    /// </summary>
    int currentBossPowerInScene = 0;
    bool inputIsActive = true;

    [Inject]
    public BossWantsToAttackDDDSignal bossWantsToAttackDDDSignal { get; set; }

    [Inject]
    public BossHasFinishedAttackDDDSignal BossHasFinishedAttackDddSignal { get; set; }

	[Inject]
	public BossPowerThrownedDDDSignal BossPowerThrownedDDDSignal { get; set; }

    [Inject]
    public GoOnWithTheGameSignal goOnWithTheGameSignal { get; set; }

    [Inject]
    public PlaySoundFxDDDSignal PlaySoundFxDddSignal { get; set; }

    public void init()
    {
        boxes = GPElementGOsFinder.GetAllBoxesTransformInScene();
    }

    public void GrabPowersContainerGO()
    {
        POWERS_CONTAINER_GO = GameObject.Find("POWERS_CONTAINER_NOCU").transform;
    }

    public void ThrowPowers(List<BossAttackParam> powersToThrow)
    {
        currentBossPowerInScene += powersToThrow.Count;
        UpdateInputStatus();
        Waller.AnimationStarted(IDAnimations.A14_BOSS_ATTACK_ANIM);

        for (int i = 0; i < powersToThrow.Count; i++)
        {
            IDMagicTools powerToThrow = powersToThrow[i].Power;
            IDBoxes targetBox = powersToThrow[i].BoxToHit;
            // Power i is thrown at 0.6·i + 0.45 s, which gives 0.45 s, 1.05 s and 1.65 s. Its
            // wants-to-attack signal goes 0.3 s earlier, and after the last power the finished
            // signal goes 0.3 s later.
            float timeBetweenEachThrow = (i * 0.6f) + 0.15f + 0.3f; //Halfway throw
            if (i + 1 == powersToThrow.Count)
            {
                SuperInvoke.Run(() => { //Send the message away before last throw is thrown
                    bossWantsToAttackDDDSignal.Dispatch(); },
                    timeBetweenEachThrow - 0.3f); 
                SuperInvoke.Run(() => { BossHasFinishedAttackDddSignal.Dispatch(); }, timeBetweenEachThrow + 0.3f); 
            }
            else
            {
                SuperInvoke.Run(() => { //Send the message away before other throws are thrown                    
                    bossWantsToAttackDDDSignal.Dispatch(); },
                    timeBetweenEachThrow - 0.3f); 
            }
            // powerToThrow and targetBox are declared inside the loop, so each delayed call
            // captures its own pair.
            SuperInvoke.Run(() => { ThrowThePower(powerToThrow, targetBox); }, timeBetweenEachThrow);            
        }
    }

    private void ThrowThePower(IDMagicTools mtToThrow, IDBoxes targetBox)
    {
        var powerContainer = Instantiate(powersContainerPrefab);
        PlaySoundFxDddSignal.Dispatch("BossAttacca");
		this.BossPowerThrownedDDDSignal.Dispatch();
        powerContainer.position = GameObject.Find("ATTACK_START_PH_NOCU").transform.position;
        powerContainer.SetParent(POWERS_CONTAINER_GO);
        Transform boxToLerp = GetBox(targetBox);
        powerContainer.GetComponent<PowersContainerView>().ThrowThePower(mtToThrow, boxToLerp);
    }

    public void PowersContainerDestroyed()
    {
        currentBossPowerInScene--;
        UpdateInputStatus();
    }

    void UpdateInputStatus()
    {
        // Input turns off on the first pending container. exitOperations runs only on the
        // transition back to zero, not on every decrement.
        if (currentBossPowerInScene > 0 && inputIsActive)
        {
            inputIsActive = false;
        }
        else if (currentBossPowerInScene <= 0 && !inputIsActive)
        {
            exitOperations();
            inputIsActive = true;
        }
    }
    
    Transform GetBox(IDBoxes box)
    {
        // Box ids count from one while the array counts from zero, so id value 1 maps to boxes[0].
        int boxIndex = (int)box - 1;
        return boxes[boxIndex];
    }

    void exitOperations()
    {
        Waller.AnimationEnded(IDAnimations.A14_BOSS_ATTACK_ANIM);
		goOnWithTheGameSignal.Dispatch(new GoOnWithTheGameTO(MoveOrigin.BOSS, false));
    }
}
