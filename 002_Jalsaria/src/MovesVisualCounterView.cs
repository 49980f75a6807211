/*
 * Displays the available-moves number in a Text and animates each change by comparing it against
 * the previous value it remembers.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;

public class MovesVisualCounterView : View
{
    private Animator movesAnimator;
    private int incrementTrigger;
    private int decrementTrigger;

    private int precedentMoves;

    private Text mosseText;

    internal void init()
    {
        mosseText = GetComponent<Text>();
        movesAnimator = GetComponent<Animator>();
        initAnimationTrigger();
    }

    private void initAnimationTrigger()
    {
        // Trigger names are hashed once so every update can pass the int ids.
        incrementTrigger = Animator.StringToHash("Increment");
        decrementTrigger = Animator.StringToHash("Decrement");
    }

    public void updateCurrentMovesVisually(int currentMoves)
    {
        if (movesAnimator != null)
        {
            // A drop plays Decrement, while a rise or an unchanged value plays Increment.
            // precedentMoves starts at 0, so a first value of 20 plays Increment.
            if (precedentMoves > currentMoves)
            {
                movesAnimator.SetTrigger(decrementTrigger);
            }
            else
            {
                movesAnimator.SetTrigger(incrementTrigger);
            }
        }

        precedentMoves = currentMoves;
        mosseText.text = currentMoves.ToString();
    }
}
