/*
 * Turns dragging on or off for the nume view and the MT found inside one container element. The
 * container must be GATE, GUANTO or one of Box1 to Box9; otherwise Execute throws before anything
 * changes. A container with no scene object is ignored.
 */
using System;
using strange.extensions.command.impl;
using UnityEngine;

public class ToggleDrag4DraggableInsideElementCommand : Command
{
	public ToggleDrag4DraggableInsideElementCommand()
	{
	}

	#region EXTERNALS

	[Inject]
	public GameplayElement gameplayElementContainer { get; set; }

	[Inject]
	public ToggleState valueOfToggle { get; set; }

    #endregion

	public override void Execute()
	{
        checkIfPassedElementCanContainADraggableElement();
		toggleDrag();
	}

    /// <summary>
    /// Example: CESTINO is not equal to any of the allowed values, so every check passes, an
    /// Exception naming the element is thrown and toggleDrag never runs.
    /// </summary>
    private void checkIfPassedElementCanContainADraggableElement() {
        if (gameplayElementContainer != GameplayElement.GATE && 
            gameplayElementContainer != GameplayElement.GUANTO && 
            gameplayElementContainer != GameplayElement.Box1 &&
            gameplayElementContainer != GameplayElement.Box2 &&
            gameplayElementContainer != GameplayElement.Box3 &&
            gameplayElementContainer != GameplayElement.Box4 &&
            gameplayElementContainer != GameplayElement.Box5 &&
            gameplayElementContainer != GameplayElement.Box6 &&
            gameplayElementContainer != GameplayElement.Box7 &&
            gameplayElementContainer != GameplayElement.Box8 &&
            gameplayElementContainer != GameplayElement.Box9)
        {
            throw new Exception("Il gameplay element passato ("+gameplayElementContainer+") non può contere dei dragging elements!");
        }
    }

    private void toggleDrag() {
        // GetGPElement may return null, and in that case nothing changes.
        GameObject gpElementContainer = GPElementGOsFinder.GetGPElement(gameplayElementContainer);
        if (gpElementContainer != null)
        {
            // GetComponentInChildren returns only the first match, so at most one FullNumeView and
            // one CommonMTBehavior are toggled; each is handled on its own and either may be
            // absent.
            FullNumeView fullNumeViewerUnderGO = gpElementContainer.GetComponentInChildren<FullNumeView>();
			if (fullNumeViewerUnderGO != null)
			{
                if (valueOfToggle == ToggleState.ON)
                {
                    fullNumeViewerUnderGO.MakeMeDraggable();
                }
                else
				{
					fullNumeViewerUnderGO.MakeMeNotDraggable();
                }
			}

            CommonMTBehavior commonMtBehaviorUnderGO = gpElementContainer.GetComponentInChildren<CommonMTBehavior>();
            if (commonMtBehaviorUnderGO != null)
            {
                if (valueOfToggle == ToggleState.ON)
                {
                    commonMtBehaviorUnderGO.MakeMeDraggable();
                }
                else
                {
                    commonMtBehaviorUnderGO.MakeMeNotDraggable();
                }
            }
        }
    }
}
