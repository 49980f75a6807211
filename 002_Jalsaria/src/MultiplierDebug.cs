/*
 * Inspector-driven debug tool for the matrix multiplier. On Awake it can apply a configured
 * initial color and factor to each listed side. While runtime debugging is on, it polls every
 * frame: Left Shift plus a digit key either resets one side or sets that side to the chosen color
 * with a factor from 2 to 10.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class MultiplierDebug : View
{
    [Inject]
    public IMatrixMultiplier matrixMultiplier { get; set; }

    /// <summary>
    /// Gates the per-frame polling; while false, no key combination has any effect.
    /// </summary>
    public bool ActivateRuntimeDebug;
    public IDSides SideTodebug;
    public GameColors Color = GameColors.BLUE;

    /// <summary>
    /// Sides, Colors and Factors are parallel arrays read at the same index, so Colors and Factors
    /// need at least as many entries as Sides.
    /// </summary>
    public bool SetInitialMultiplierState;
    public IDSides[] Sides;
    public GameColors[] Colors;
    public int[] Factors;

    protected override void Awake()
    {
        base.Awake();

        if (SetInitialMultiplierState)
        {
            for (int i = 0; i < Sides.Length; i++)
            {
                // Each side enum value is cast to int to address the multiplier.
                matrixMultiplier.setMultiplierColor((int)Sides[i], Colors[i]);
                matrixMultiplier.setMultiplierFactor((int)Sides[i], Factors[i]);
            }
        }
    }

    private void Update()
    {
        if (ActivateRuntimeDebug)
        {
            multiplierDebug();
        }
    }

    private void multiplierDebug()
    {
        // Left Shift must be held down; each digit key fires only on the frame it goes down, so
        // holding a key does not repeat the action.
        if (Input.GetKey(KeyCode.LeftShift))
        {
            if (Input.GetKeyDown(KeyCode.Alpha1))
            {
                // Alpha1 clears both color and factor instead of setting a factor.
                matrixMultiplier.resetMultiplierColorAndFactor((int)SideTodebug);
            }
            // Alpha2 to Alpha9 set the factor equal to the digit; example: Shift+5 sets
            // SideTodebug to Color with factor 5.
            if (Input.GetKeyDown(KeyCode.Alpha2))
            {
                matrixMultiplier.setMultiplierColor((int)SideTodebug, Color);
                matrixMultiplier.setMultiplierFactor((int)SideTodebug, 2);
            }
            if (Input.GetKeyDown(KeyCode.Alpha3))
            {
                matrixMultiplier.setMultiplierColor((int)SideTodebug, Color);
                matrixMultiplier.setMultiplierFactor((int)SideTodebug, 3);
            }
            if (Input.GetKeyDown(KeyCode.Alpha4))
            {
                matrixMultiplier.setMultiplierColor((int)SideTodebug, Color);
                matrixMultiplier.setMultiplierFactor((int)SideTodebug, 4);
            }
            if (Input.GetKeyDown(KeyCode.Alpha5))
            {
                matrixMultiplier.setMultiplierColor((int)SideTodebug, Color);
                matrixMultiplier.setMultiplierFactor((int)SideTodebug, 5);
            }
            if (Input.GetKeyDown(KeyCode.Alpha6))
            {
                matrixMultiplier.setMultiplierColor((int)SideTodebug, Color);
                matrixMultiplier.setMultiplierFactor((int)SideTodebug, 6);
            }
            if (Input.GetKeyDown(KeyCode.Alpha7))
            {
                matrixMultiplier.setMultiplierColor((int)SideTodebug, Color);
                matrixMultiplier.setMultiplierFactor((int)SideTodebug, 7);
            }
            if (Input.GetKeyDown(KeyCode.Alpha8))
            {
                matrixMultiplier.setMultiplierColor((int)SideTodebug, Color);
                matrixMultiplier.setMultiplierFactor((int)SideTodebug, 8);
            }
            if (Input.GetKeyDown(KeyCode.Alpha9))
            {
                matrixMultiplier.setMultiplierColor((int)SideTodebug, Color);
                matrixMultiplier.setMultiplierFactor((int)SideTodebug, 9);
            }
            // Alpha0 stands for factor 10, the top of the range.
            if (Input.GetKeyDown(KeyCode.Alpha0))
            {
                matrixMultiplier.setMultiplierColor((int)SideTodebug, Color);
                matrixMultiplier.setMultiplierFactor((int)SideTodebug, 10);
            }
        }

    }

}
