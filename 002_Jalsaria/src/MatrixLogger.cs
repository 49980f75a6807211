/*
 * Unity view that, on the frame the N key goes down, logs the injected number matrix's text dump.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;

public class MatrixLogger : View
{
    [Inject]
    public IMatrixNumes matrixNumes { get; set; }
    internal void init()
    {

    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.N))
        {
            Debug.Log(this.matrixNumes.ToString());
        }
    }

}
