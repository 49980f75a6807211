/*
 * Caches the GeneralPanelAnimatorController in Init and uses it for an immediate exit, so Init
 * must run before ExitFromScene.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
public class BraretraCollectionPanelView : View
    {
        private GeneralPanelAnimatorController gpac;

        public void Init()
        {
            gpac = GetComponent<GeneralPanelAnimatorController>();
        }

        public void ExitFromScene()
        {
            gpac.exitFromSceneImmediately();
        }
    }
