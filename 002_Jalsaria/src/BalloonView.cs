/*
 * Plays the balloon's use animation: the balloon grabs the nume from the box it hit, carries it
 * along a wavy path to a random point in that box's throw area, and then both are destroyed.
 * eraseTheNume is the entry point, and it needs Awake to have cached CommonMTBehavior, because
 * every step uses it.
 */
using System.Collections.Generic;
using DG.Tweening;
using ObreMex.SuperInvoke;
using ObreMex.Utils.Lerping;
using strange.extensions.mediation.impl;
using UnityEngine;

public class BalloonView : View{
    /// <summary>
    /// Corner pairs of the throw rectangles, one pair per box; points taken from them are converted
    /// with toScreenPointPosition before use.
    /// </summary>
    private static Vector2 THROW_POINT_BOX_1_A = new Vector2(-0.3f, 1.2f);
	private static Vector2 THROW_POINT_BOX_1_B = new Vector2(0.3f, 1.2f);

	private static Vector2 THROW_POINT_BOX_3_A = new Vector2(0.8f, 1.2f);
	private static Vector2 THROW_POINT_BOX_3_B = new Vector2(1.3f, 1.2f);

	private static Vector2 THROW_POINT_BOX_4_A = new Vector2(1.15f, 0.55f);
	private static Vector2 THROW_POINT_BOX_4_B = new Vector2(1.35f, 0.75f);

	private static Vector2 THROW_POINT_BOX_5_A = new Vector2(1.35f, 0.7f);
	private static Vector2 THROW_POINT_BOX_5_B = new Vector2(1.15f, 0.95f);

	private static Vector2 THROW_POINT_BOX_6_A = new Vector2(0.8f, 1.1f);
	private static Vector2 THROW_POINT_BOX_6_B = new Vector2(1.3f, 1.1f);
	
	private static Vector2 THROW_POINT_BOX_7_A = new Vector2(-0.3f, 1.1f);
	private static Vector2 THROW_POINT_BOX_7_B = new Vector2(0.3f, 1.1f);

	private static Vector2 THROW_POINT_BOX_8_A = new Vector2(-0.35f, 0.7f);
	private static Vector2 THROW_POINT_BOX_8_B = new Vector2(-0.15f, 0.95f);

	private static Vector2 THROW_POINT_BOX_9_A = new Vector2(-0.35f, 0.55f);
	private static Vector2 THROW_POINT_BOX_9_B = new Vector2(-0.15f, 0.75f);

	internal CommonMTBehavior commonMtBehavior;
	
	private FullNumeView numeToErase;
	private IDBoxes myBox;
    private Vector2 numeThrowEndPoint;

	/// <summary>
	/// These are public fields, so Unity serializes them, and a value set on the object overrides
	/// these defaults.
	/// </summary>
	public Ease TRAJECTORY_ANIM_EASE = Ease.OutSine;
	public float ANIMATION_DURATION = 0.7f;
	
	private Dictionary<IDBoxes, Rettangolo> throwAreasTable;

	/// <summary>
	/// BOX2 has no entry, because calculateThrowEndPositions redirects it; any other id without an
	/// entry throws KeyNotFoundException there.
	/// </summary>
	public BalloonView()
    {
        Dictionary<IDBoxes, Rettangolo> tmpThrowAreasTable = new Dictionary<IDBoxes, Rettangolo>();

        tmpThrowAreasTable.Add(IDBoxes.BOX1, new Rettangolo(THROW_POINT_BOX_1_A, THROW_POINT_BOX_1_B));
        tmpThrowAreasTable.Add(IDBoxes.BOX3, new Rettangolo(THROW_POINT_BOX_3_A, THROW_POINT_BOX_3_B));
        tmpThrowAreasTable.Add(IDBoxes.BOX4, new Rettangolo(THROW_POINT_BOX_4_A, THROW_POINT_BOX_4_B));
        tmpThrowAreasTable.Add(IDBoxes.BOX5, new Rettangolo(THROW_POINT_BOX_5_A, THROW_POINT_BOX_5_B));
        tmpThrowAreasTable.Add(IDBoxes.BOX6, new Rettangolo(THROW_POINT_BOX_6_A, THROW_POINT_BOX_6_B));
        tmpThrowAreasTable.Add(IDBoxes.BOX7, new Rettangolo(THROW_POINT_BOX_7_A, THROW_POINT_BOX_7_B));
        tmpThrowAreasTable.Add(IDBoxes.BOX8, new Rettangolo(THROW_POINT_BOX_8_A, THROW_POINT_BOX_8_B));
        tmpThrowAreasTable.Add(IDBoxes.BOX9, new Rettangolo(THROW_POINT_BOX_9_A, THROW_POINT_BOX_9_B));

        throwAreasTable = tmpThrowAreasTable;
	}

	public void init(){
		commonMtBehavior.IdMagicTool = IDMagicTools.BALLOON;
	}

	protected override void Awake(){
		base.Awake ();

		commonMtBehavior = GetComponent<CommonMTBehavior> ();
	}

	/// <summary>
	/// Both the nume and the balloon are made not draggable before the animation, and the landing
	/// point is set before the sequence that reads it.
	/// </summary>
	public void eraseTheNume(IDBoxes idBox){
		myBox = idBox;
        // The nume comes from the box the balloon last collided with; idBox only selects the throw
        // area.
        numeToErase = commonMtBehavior.GetFullNumeViewOfNumeLastBoxCollided();
        numeToErase.MakeMeNotDraggable();
        commonMtBehavior.MakeMeNotDraggable();

        calculateThrowEndPositions();
        startAnimations();
	}

    void calculateThrowEndPositions()
    {
        // Random.Range(1, 3) on ints returns 1 or 2, so a BOX2 nume lands in the BOX1 area or the
        // BOX3 area, each half the time.
        if(myBox == IDBoxes.BOX2 ){
            int a = Random.Range(1, 3);
            Rettangolo rettToHit = a == 1 ? throwAreasTable[IDBoxes.BOX1] : throwAreasTable[IDBoxes.BOX3];
            numeThrowEndPoint  = ResolutionUtilsStatic.toScreenPointPosition(rettToHit.getInternalRandomPoint());
        }else{
            numeThrowEndPoint = ResolutionUtilsStatic.toScreenPointPosition(throwAreasTable[myBox].getInternalRandomPoint());
        }
    }
    
    void startAnimations()
    {
        // This start and end pair for MT3_BALLOON_NUME spans only 0.05 s, not the whole sequence
        // below.
        Waller.AnimationStarted (IDAnimations.MT3_BALLOON_NUME);
        SuperInvoke.Run (() => {
            Waller.AnimationEnded (IDAnimations.MT3_BALLOON_NUME);
        }, 0.05f);

		// The steps, each with its delay, are: raise the two sorting layers, move the balloon to a
		// fixed offset from the nume while tilting the nume, and parent the nume to the balloon so
		// it follows. Then fly the wave path, run destroyNume after ANIMATION_DURATION + 0.1 s so
		// the path tween has ended, and finally run destroyMT.
		SuperInvoke.CreateSequence()
			.AddMethod(() => {commonMtBehavior.ChangeSortingLayer("Dragging Element");}, 0)
			.AddMethod(() => {numeToErase.changeThisNumeSL("AboveUI");}, 0)
			.AddMethod(() => {transform.DOMove ( numeToErase.transform.position + new Vector3(-11.3f, 8.5f), 0.3f);}, 0)
			.AddMethod(() => {numeToErase.transform.DOLocalRotate( new Vector3(0,0,-6.8f) , 0.3f, RotateMode.Fast );}, 0)
			.AddMethod(() => {numeToErase.transform.SetParent(transform);}, 0.1f)
			.AddMethod(() => {
				// The path is built when this step runs, so it starts wherever the earlier DOMove
				// has brought the balloon.
				Vector3[] path = PathCreator.WavePathRegular((Vector2)transform.position, numeThrowEndPoint, 4, OscillationType.COSTANT, 8f, true);
				transform.DOPath (path, ANIMATION_DURATION, PathType.CatmullRom, PathMode.TopDown2D, 10).SetEase(TRAJECTORY_ANIM_EASE);
			}, 0)
			.AddMethod(destroyNume, ANIMATION_DURATION + 0.1f)
			.AddMethod(destroyMT, 0)
			.Run();
	}

	void destroyMT(){
        commonMtBehavior.ChangeSortingLayer ("MagicBalls");
        commonMtBehavior.DestroyTheMt();
    }

    /// <summary>
    /// Undoes the reparenting and the layer change before destroying the nume, so the nume is no
    /// longer a child of the balloon when destroyMT runs.
    /// </summary>
    void destroyNume(){
        numeToErase.transform.SetParent(transform.parent);
		numeToErase.changeThisNumeSL ("Numes");
		numeToErase.destroyTheNumeGO(false);
	}
}
