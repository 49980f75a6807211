/*
 * Inspector-set level number that LevelBootRoot reads in the C_LevelGP scene as the level to run.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class LevelToTestView : MonoBehaviour
{
   public int LevelToRun;
}
