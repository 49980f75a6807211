/*
 * Loads the CestinoGO prefab from Resources once, after injection. Each execution then creates an
 * instance, names it CestinoGO, and places it at the local origin of the scene object named
 * CESTINO_CONTAINER_PH.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class InitializeCestinoBoosterGPCommand : Command
{
    private Transform cestinoGOPrefab;
    
    [Inject]
    public ICestinoUsageBoosterModel cestinoUseBoosterModel { get; set; }
    
    [PostConstruct]
    public void PostConstruct()
    {
        cestinoGOPrefab = Resources.Load<Transform>("Additional_Elements/CestinoGO");        
    }
    
    public override void Execute()
    {
        Transform cestinoGoInstance = MonoBehaviour.Instantiate(cestinoGOPrefab).transform;

        cestinoGoInstance.name = "CestinoGO";
        // GameObject.Find only finds an active object with this exact name. If none is present,
        // reading .transform throws.
        cestinoGoInstance.SetParent(GameObject.Find("CESTINO_CONTAINER_PH").transform);
        cestinoGoInstance.localPosition = Vector2.zero;
    }
}
