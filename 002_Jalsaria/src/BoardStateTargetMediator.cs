/*
 * Connects the board-state goal view to two signals. Visual target initialization makes the view
 * enter the scene, and the board-state achieved signal shows its reached state. OnRegister
 * initializes the view before subscribing, and OnRemove unsubscribes the same two handlers.
 */
using strange.extensions.mediation.impl;
using UnityEngine;


	public class BoardStateTargetMediator : Mediator {
		[Inject]
		public BoardStateTargetView boardStateTargetView { get; set;}


		public BoardStateTargetMediator() {
		}

        [Inject]
        public InitializeTargetsVisuallyDDDSignal initializeTargetsVisuallyDDDSignal
        {
            get;
            set;
        }

        [Inject]
        public BoardStateTargetAchievedDDDSignal boardStateTargetAchievedDddSignal
        {
            get;
            set;
        }

		public override void OnRegister(){
			boardStateTargetView.Init ();
            initializeTargetsVisuallyDDDSignal.AddListener(EnterInScene); 
            boardStateTargetAchievedDddSignal.AddListener(TargetReached);
		}

		/// <summary>
		/// Removing both listeners stops a removed view from reacting to later dispatches.
		/// </summary>
		public override void OnRemove(){
            initializeTargetsVisuallyDDDSignal.RemoveListener(EnterInScene); 
            boardStateTargetAchievedDddSignal.RemoveListener(TargetReached); 
		}

        private void EnterInScene() {
            boardStateTargetView.EnterInScene();
        }

        private void TargetReached() {
            boardStateTargetView.TargetReached();
        }
    }
