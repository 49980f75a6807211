/*
 * Maps a highlightable element to the world point where the tutorial arrow should be placed. Each
 * case finds the target object in the current scene, either by tag or through GPElementGOsFinder,
 * and shifts its position by a fixed offset so the arrow sits beside the element rather than on
 * it. Box elements are resolved by a second switch, which throws for any value that neither switch
 * handles. Every result is rebuilt with a two-argument Vector3, so the returned z is always 0.
 */
using Scripts.Tutorial.Models;
using System;
using UnityEngine;

public class HighlitableElementsUtil
{
    public static Vector3 GetArrowPositionForHighlight(HighlitableElement element)
    {
        Vector3 position = Vector3.zero;
        switch (element)
        {
            case HighlitableElement.Target:
                // Needs an active object tagged TargetBlock_PH. The arrow goes 20 units below it:
                // a target at (40, 60) gives (40, 40, 0).
                position = GameObject.FindGameObjectWithTag("TargetBlock_PH").transform.position;
                position = new Vector3(position.x, position.y - 20);
                break;
            case HighlitableElement.Gate:
                position = GPElementGOsFinder.GetGPElement(GameplayElement.GATE).transform.position;
                position = new Vector3(position.x - 10, position.y);
                break;
            case HighlitableElement.Booster1:
                // The three boosters are the first three children of the BoosterPlace object, in
                // child order; each arrow goes 10 units above its booster.
                position = GameObject.FindGameObjectWithTag("BoosterPlace").transform.GetChild(0).position;
                position = new Vector3(position.x, position.y + 10);
                break;
            case HighlitableElement.Booster2:
                position = GameObject.FindGameObjectWithTag("BoosterPlace").transform.GetChild(1).position;
                position = new Vector3(position.x, position.y + 10);
                break;
            case HighlitableElement.Booster3:
                position = GameObject.FindGameObjectWithTag("BoosterPlace").transform.GetChild(2).position;
                position = new Vector3(position.x, position.y + 10);
                break;
            case HighlitableElement.Multi1:
                // Multiplier offsets differ per slot: Multi1 is 5 up, Multi2 is 5 right and 10 up,
                // and Multi3 is 5 left and 10 up.
                position = GPElementGOsFinder.GetGPElement(GameplayElement.MULTIPLIER1).transform.position;
                position = new Vector3(position.x, position.y + 5);
                break;
            case HighlitableElement.Multi2:
                position = GPElementGOsFinder.GetGPElement(GameplayElement.MULTIPLIER2).transform.position;
                position = new Vector3(position.x + 5, position.y + 10);
                break;
            case HighlitableElement.Multi3:
                position = GPElementGOsFinder.GetGPElement(GameplayElement.MULTIPLIER3).transform.position;
                position = new Vector3(position.x - 5, position.y + 10);
                break;
            default:// il case di default vale per tutte le box
                // Any element without a case above, box or not, is passed to the box switch and
                // may throw there.
                position = GetArrowPositionFromBox(element);
                break;
        }

        return position;
    }

    /// <summary>
    /// Boxes fall into three groups of three. Boxes 1 to 3 get the arrow 12.5 units below, boxes 4
    /// to 6 get it 7 right and 5 up, and boxes 7 to 9 get it 7 left and 5 up. For example, Box4 at
    /// (0, 0) yields (7, 5, 0).
    /// </summary>
    private static Vector3 GetArrowPositionFromBox(HighlitableElement element)
    {
        Vector3 position;

        switch(element)
        {
            case HighlitableElement.Box1:
                position = GPElementGOsFinder.GetGPElement(GameplayElement.BOX1).transform.position;
                position = new Vector3(position.x, position.y - 12.5f);
                break;
            case HighlitableElement.Box2:
                position = GPElementGOsFinder.GetGPElement(GameplayElement.BOX2).transform.position;
                position = new Vector3(position.x, position.y - 12.5f);
                break;
            case HighlitableElement.Box3:
                position = GPElementGOsFinder.GetGPElement(GameplayElement.BOX3).transform.position;
                position = new Vector3(position.x, position.y - 12.5f);
                break;
            case HighlitableElement.Box4:
                position = GPElementGOsFinder.GetGPElement(GameplayElement.BOX4).transform.position;
                position = new Vector3(position.x + 7, position.y + 5);
                break;
            case HighlitableElement.Box5:
                position = GPElementGOsFinder.GetGPElement(GameplayElement.BOX5).transform.position;
                position = new Vector3(position.x + 7, position.y + 5);
                break;
            case HighlitableElement.Box6:
                position = GPElementGOsFinder.GetGPElement(GameplayElement.BOX6).transform.position;
                position = new Vector3(position.x + 7, position.y + 5);
                break;
            case HighlitableElement.Box7:
                position = GPElementGOsFinder.GetGPElement(GameplayElement.BOX7).transform.position;
                position = new Vector3(position.x - 7, position.y + 5);
                break;
            case HighlitableElement.Box8:
                position = GPElementGOsFinder.GetGPElement(GameplayElement.BOX8).transform.position;
                position = new Vector3(position.x - 7, position.y + 5);
                break;
            case HighlitableElement.Box9:
                position = GPElementGOsFinder.GetGPElement(GameplayElement.BOX9).transform.position;
                position = new Vector3(position.x - 7, position.y + 5);
                break;
            default:
                // Reached by any HighlitableElement that has no case in either switch, so a new
                // member needs a case here or in the caller's switch.
                throw new InvalidOperationException("Stai richiedendo un highlight con freccia di un elemento non disponibile: " + element);
        }

        return position;
    }
}
