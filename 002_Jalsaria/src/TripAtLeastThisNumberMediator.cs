/*
 * Connects the trip-at-least-this-number view to two signals. Visual target initialization makes
 * the view enter the scene, and the achieved signal marks it reached. OnRegister initializes the
 * view before subscribing, and OnRemove removes both handlers.
 */
using strange.extensions.mediation.impl;
using UnityEngine;


	public class TripAtLeastThisNumberMediator : Mediator {
		[Inject]
		public TripAtLeastThisNumberView tripAtLeastThisNumberView { get; set;}

		public TripAtLeastThisNumberMediator() {
		}

        [Inject]
        public InitializeTargetsVisuallyDDDSignal initializeTargetsVisuallyDDDSignal
        {
            get;
            set;
        }

        [Inject]
        public TripAtLeastThisNumberTargetAchievedDDDSignal tripAtLeastThisNumberTargetAchievedDddSignal
        {
            get;
            set;
        }

		public override void OnRegister(){
			tripAtLeastThisNumberView.Init ();
            initializeTargetsVisuallyDDDSignal.AddListener(EnterInScene);  
            tripAtLeastThisNumberTargetAchievedDddSignal.AddListener(TargetReached);
            
		}

		public override void OnRemove(){
		initializeTargetsVisuallyDDDSignal.RemoveListener(EnterInScene);
        tripAtLeastThisNumberTargetAchievedDddSignal.RemoveListener(TargetReached);
		}

        private void EnterInScene() {
            tripAtLeastThisNumberView.EnterInScene();
        }

        /// <summary>
        /// The achieved signal has no payload, so every registered view of this type reacts to each
        /// dispatch.
        /// </summary>
        private void TargetReached() {
            tripAtLeastThisNumberView.TargetReached();
        }
}
