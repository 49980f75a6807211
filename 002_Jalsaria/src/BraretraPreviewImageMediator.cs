/*
 * Mediator pairing BraretraPreviewImageView with UpdateBraretraSelfiePanelDDDSignal. OnRegister
 * initialises the view before adding the listener, so no update can reach the view before Init.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using strange.extensions.mediation.impl;
using strange.extensions.injector.api;
using DG.Tweening;
using strange.extensions.signal.impl;
    /// <summary>
    /// Refreshes the preview image each time UpdateBraretraSelfiePanelDDDSignal fires, and stops
    /// listening when removed.
    /// </summary>
    public class BraretraPreviewImageMediator : Mediator
    {
        [Inject]
        public UpdateBraretraSelfiePanelDDDSignal updateBraretraSelfiePanelDDDSignal { get; set; }

        [Inject]
        public BraretraPreviewImageView braretraPreviewImageView { get; set; }

        public override void OnRegister()
        {
            braretraPreviewImageView.Init();

            // Add and remove use the same method group, so the RemoveListener call in OnRemove
            // matches this subscription.
            updateBraretraSelfiePanelDDDSignal.AddListener(onBraretraPanelUpdate);
        }

        public override void OnRemove()
        {
            updateBraretraSelfiePanelDDDSignal.RemoveListener(onBraretraPanelUpdate);
        }

        private void onBraretraPanelUpdate()
        {
            braretraPreviewImageView.updateState();
        }
    }
