/*
 * Picks one of six trippy-word Resources paths at random, never the same as the previous pick, and
 * dispatches the chosen path for display.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class ShowRandomTrippyWordCommand : Command
{
    [Inject]
    public ShowTrippyWordDDDSignal showTrippyWordDDDSignal { get; set; }

    private string[] trippyWords;
    private int ALL_TW_QNTY = 6;

    /// <summary>
    /// Starting from the last shown index forces the loop in Execute to draw at least once.
    /// </summary>
    private int randomIndex = GameConstants.lastIndexWordShowed;

    [PostConstruct]
    public void Postor()
    {
        trippyWords = new string[ALL_TW_QNTY];
        trippyWords[0] = "GP_Resos/TrippyWords/TW_EXCELLENT";
        trippyWords[1] = "GP_Resos/TrippyWords/TW_FANCY";
        trippyWords[2] = "GP_Resos/TrippyWords/TW_TRIPPASTIC";
        trippyWords[3] = "GP_Resos/TrippyWords/TW_LOVELY";
        trippyWords[4] = "GP_Resos/TrippyWords/TW_NICE";
        trippyWords[5] = "GP_Resos/TrippyWords/TW_GENIUS";
    }

    public override void Execute ()
    {
        // Redraws until the index differs from the previous one. Random.Range excludes its upper
        // bound, so the draw is 0 to 5.
        while (randomIndex == GameConstants.lastIndexWordShowed)
        {
            randomIndex = Random.Range(0, ALL_TW_QNTY);
        }

        GameConstants.lastIndexWordShowed = randomIndex;

        showTrippyWordDDDSignal.Dispatch(trippyWords[randomIndex]);
    }
}
