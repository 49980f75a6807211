/*
 * Holds public timing values that can be edited in the Inspector; RequireComponent makes Unity add
 * FC_AnimateNumesInGateView and FC_AnimateNumesOnBoardView next to it.
 */
using UnityEngine;

[RequireComponent(typeof(FC_AnimateNumesInGateView), typeof(FC_AnimateNumesOnBoardView))]
public class FC_TimeTuneView : MonoBehaviour
{
    public float DELAY_4_STARTING_FIREWORKS = 0.1f;
    public float START_TIME_GATE_ELEM_ANIM = 0.1f;
    public float DELAY_BETWEEN_ELEM_IN_GATE_AND_SUBSEQUENT_ANIMS = 1.5f;
    public float DELAY_BETWEEN_FWFROMMOVES_AND_FWFROMBOARD = 1.0f;
    public float TIME_IN_BETWEEN_GATE_BOARD_ELEMS = .5f;
    public float FINAL_DELAY_4_BEFORE_SHOWING_PANEL = .5f;
}
