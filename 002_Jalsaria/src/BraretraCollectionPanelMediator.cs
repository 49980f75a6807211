/*
 * Mediator for BraretraCollectionPanelView. On registration it initialises the view and then
 * subscribes to BraretraSelfieButtonInPanelPressedDDDSignal, and on removal it unsubscribes. Init
 * must run first because ExitFromScene uses the controller that Init caches.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using strange.extensions.mediation.impl;
using strange.extensions.injector.api;
using strange.extensions.signal.impl;
using DG.Tweening;

    public class BraretraCollectionPanelMediator : Mediator
    {
        [Inject]
        public BraretraCollectionPanelView braretraCollectionPanelView { get; set; }

        [Inject]
        public BraretraSelfieButtonInPanelPressedDDDSignal braretraSelfieButtonInPanelPressedDDDSignal { get; set; }

        public override void OnRegister()
        {
            braretraCollectionPanelView.Init();

            braretraSelfieButtonInPanelPressedDDDSignal.AddListener(ExitFromSceneCauseGoingToBraretraScene);
        }

        public override void OnRemove()
        {
            braretraSelfieButtonInPanelPressedDDDSignal.RemoveListener(ExitFromSceneCauseGoingToBraretraScene);
        }

        /// <summary>
        /// The character id is ignored, so any selfie press closes the panel at once.
        /// </summary>
        private void ExitFromSceneCauseGoingToBraretraScene(IDCharacters characters)
        {
            braretraCollectionPanelView.ExitFromScene();
        }
    }
