/*
 * Carries one boss power from the attack start point to a target box, then destroys itself once
 * empty. ThrowThePower spawns the magic tool as a child, tilts the container and, after 0.3 s,
 * starts a 0.5 s wave path toward the box while rotating back to level. When the tween ends, the
 * tool is used as a boss power and destruction is armed. Update then waits until no children
 * remain before signalling and destroying the container.
 */
using DG.Tweening;
using ObreMex.SuperInvoke;
using ObreMex.Utils;
using ObreMex.Utils.Lerping;
using strange.extensions.mediation.impl;
using UnityEngine;

public class PowersContainerView : View
{
    private CommonMTBehavior commonMtBehavior = null;
    private bool canDestroy = false;
    MTSpawnerView MtSpawnerView = null;

    [Inject]
    public PowersContainerDestroyedDDDSignal powersContainerDestroyedDDDSignal { get; set; }

    void Update()
    {
        if (canDestroy && transform.childCount == 0)
        {
            // Cleared before dispatching, so each container sends its destroyed signal only once.
            canDestroy = false;
            powersContainerDestroyedDDDSignal.Dispatch();
            Destroy(this.gameObject);
        }
    }

    public void ThrowThePower(IDMagicTools mtToThrow, Transform destinationBox)
    {
        if (MtSpawnerView == null)
        {
            // The spawner lookup is cached after the first throw.
            MtSpawnerView = GameObject.Find("MT_SPAWNER_GO").GetComponent<MTSpawnerView>(); 
        }
        Transform mt = MtSpawnerView.SpawnMagicTool(mtToThrow, this.gameObject.transform);
        transform.rotation = Quaternion.Euler(0f, 0f, getRandomRotationOfZAxForThisMT(mtToThrow));
        commonMtBehavior = mt.GetComponent<CommonMTBehavior>();
        commonMtBehavior.ChangeSortingLayer("Dragging Element");
        commonMtBehavior.enableMasterAnimator();
        commonMtBehavior.mtOrigin = MoveOrigin.BOSS;
        SuperInvoke.Run(()=> {
            StartLerpTo(destinationBox);
        }, 0.3f);
    }

    private float getRandomRotationOfZAxForThisMT(IDMagicTools mt)
    {
        float rotationValueInZ;
        switch(mt)
        {
            // Hearts, coins and hexagonal buttons start turned 181–200 degrees; other tools start
            // within ±25 degrees.
            case IDMagicTools.HEART:
            case IDMagicTools.COIN:
            case IDMagicTools.HEXAGONAL_BUTTON:
                rotationValueInZ = Random.Range(181f, 200f);
                break;
            default:
                rotationValueInZ = Random.Range(-25f, 25f);
                break;
        }
        return rotationValueInZ;
    }

    private void StartLerpTo(Transform destinationBox)
    {
        Sequence mySequence = DOTween.Sequence();
        mySequence.Append(transform.DOPath(PathCreator.WavePathRegular(transform.position, AdjustLerpEndPos(destinationBox.position), 1, OscillationType.COSTANT, 0f, false), 0.5f, PathType.CatmullRom));
        // The rotation back to zero runs alongside the path, and its completion triggers
        // OnLerpingEnded.
        mySequence.Insert(0, transform.DOLocalRotate(new Vector3(0f, 0f, 0f), 0.5f).OnComplete(OnLerpingEnded));
        mySequence.Play();
    }

    private Vector3 AdjustLerpEndPos(Vector3 position)
    {
        // The path ends 5 units above the box, so a box at y 2 gives an end point at y 7.
        Vector3 adjustVector = new Vector3(position.x, position.y + 5f);
        return adjustVector;
    }

    private void OnLerpingEnded()
    {
        commonMtBehavior.UseAsBossPower();
        canDestroy = true;
    }
}
