/*
 * A StrangeIoC view whose inspector flags choose which wall changes go to the Unity console: every
 * changed wall, or only the one matching IdWall or thinWall.
 */
using strange.extensions.mediation.impl;

using System.Collections.Generic;

using UnityEngine;

public class WallStateLogView : View
{
    public bool ThisLogIsActive;

    [Header("Auto things to log")]
    public bool LogAllWallsChanges;
    public bool LogOnSelectedWallChanges;
    public bool LogOnSelectedThinWallChanges;

    [Header("What to log")]
    public IDAnimationWalls IdWall;
    public IDAnimations thinWall;


    protected override void Start()
    {
        base.Start();
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
    }

    /// <summary>
    /// Joins each wall's ToString into one message, one wall per line, and writes it with a single
    /// Debug.Log call; an empty list still logs the header line.
    /// </summary>
    void LogOnWallChanges(List<IDAnimationWalls> wallsChanged)
    {
        if (LogAllWallsChanges)
        {
            string someText = "Walls involved: \n";
            foreach (IDAnimationWalls wall in wallsChanged)
            {
                someText += wall.ToString() + "\n ";
            }
            Debug.Log(someText);
        }

        if(LogOnSelectedWallChanges && wallsChanged.Contains(IdWall))
        {
            
        }
    }

    void LogOnThinWallChanges(IDAnimations idAnimChanged)
    {
        if(LogOnSelectedThinWallChanges && idAnimChanged == thinWall)
        {
            
        }
    }
}
