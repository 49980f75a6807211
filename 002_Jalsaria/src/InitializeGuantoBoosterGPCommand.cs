/*
 * Loads the GuantoGO prefab from Resources once, after injection. Each execution then creates an
 * instance, names it GuantoGO, and places it at the local origin of the scene object named
 * GUANTO_CONTAINER_PH.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class InitializeGuantoBoosterGPCommand : Command
{
    private Transform guantoGOPrefab;
    
    [Inject]
    public IGuantoUsageBoosterModel guantoUsageBoosterModel { get; set; }
    

    [PostConstruct]
    public void PostConstruct()
    {
        guantoGOPrefab = Resources.Load<Transform>("Additional_Elements/GuantoGO");        
    }
    
    public override void Execute()
    {
        Transform guantoGoInstance = MonoBehaviour.Instantiate(guantoGOPrefab).transform;

        guantoGoInstance.name = "GuantoGO";
        // GameObject.Find only finds an active object with this exact name. If none is present,
        // reading .transform throws.
        guantoGoInstance.SetParent(GameObject.Find("GUANTO_CONTAINER_PH").transform);
        guantoGoInstance.localPosition = Vector2.zero;
    }
}
