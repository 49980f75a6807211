/*
 * Finds scene objects by tag or name and caches them in static fields, so gameplay code can fetch
 * them by GameplayElement or IDBoxes. The boxes, multiplier placeholders, gate, UI object and meta
 * camera/canvas are searched for together once. The CESTINO and GUANTO objects are marked done
 * only when they are found, so they are retried on later calls. Most public getters first call
 * CheckIfAllOk to fill whatever is missing, then read the cache. OnDestroy clears the flags so
 * that a later instance searches again.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;


public class GPElementGOsFinder : MonoBehaviour {

    /// <summary>
    /// Index of the child that the CESTINO and GUANTO lookups return in place of the named parent.
    /// </summary>
    private const int AddyElementFicoOrder = 0;

    private static bool semprePresentiGOsInitialed = false;
    private static bool cestinoInitialized = false;
    private static bool guantoInitialized = false;

    private static GameObject[] boxGOs;
    private static GameObject[] multipliersPH_GOs;    
    private static GameObject gate;
    private static GameObject uiInfGPGO;
    private static GameObject guanto, cestino;
    private static GameObject MetaCameraAndCanvasGO;

    #region INIT
    /// <summary>
    /// Fills the cache early when the first instance wakes, so that getters which skip CheckIfAllOk
    /// still find arrays.
    /// </summary>
    private void Awake()
    {
        if(!semprePresentiGOsInitialed)
            InitializeSemprePresentiGOs();
    }

    private static void InitializeSemprePresentiGOs()
    {
        boxGOs = FindBoxesInScene();
        multipliersPH_GOs = FindMultipliersPHsInScene();
        gate = GameObject.FindWithTag("Gate");
        uiInfGPGO = GameObject.Find("UI_INF_GP");
        MetaCameraAndCanvasGO = GameObject.FindGameObjectWithTag("MetaCamCanvs");        
        semprePresentiGOsInitialed = true;
    }

    /// <summary>
    /// If CestinoGO is absent, cestino stays null and the flag stays false, so each later
    /// CheckIfAllOk searches again.
    /// </summary>
    private static void initCestino()
    {
        cestino = GameObject.Find("CestinoGO");
        if (cestino != null)
        {
            cestino = cestino.transform.GetChild(AddyElementFicoOrder).gameObject;
            cestinoInitialized = true;
        }
    }

    private static void initGuanto()
    {
        guanto = GameObject.Find("GuantoGO");
        if (guanto != null)
        {
            guanto = guanto.transform.GetChild(AddyElementFicoOrder).gameObject;
            guantoInitialized = true;
        }
    }


    /// <summary>
    /// Each part is initialized at most once per flag. A missing CESTINO or GUANTO costs a scene
    /// search on every getter call.
    /// </summary>
    private static void CheckIfAllOk()
    {
        if (!semprePresentiGOsInitialed)
            InitializeSemprePresentiGOs();

        if (!cestinoInitialized)
            initCestino();

        if (!guantoInitialized)
            initGuanto();        
    }

    #endregion

    //Cerca il gameplay element GO nella scena
    public static GameObject GetGPElement(GameplayElement element)
    {
        CheckIfAllOk();

        switch (element)
        {
            case GameplayElement.Gate:
                return gate;
            case GameplayElement.GUANTO:
                return guanto;
            case GameplayElement.CESTINO:
                return cestino;
            case GameplayElement.UI_INF_GP:
                return uiInfGPGO;
                
            case GameplayElement.MultiplierX3_PH:            
            case GameplayElement.MultiplierX4_PH:
            case GameplayElement.MultiplierX5_PH:

                // Relies on the three multiplier values being consecutive: MultiplierX4_PH gives
                // index 1, the second placeholder in name order.
                int index = element - GameplayElement.MultiplierX3_PH;
                return multipliersPH_GOs[index];

            // Any other value is treated as a box ID, so box values must share the numbers IDBoxes
            // uses.
            default:
                {
                    //e' una box, restituisco la box
                    return GetSingleBoxGo((IDBoxes)element);
                }
        }

    }

    #region BOXES

    #region GETTERS
    public static Transform[] GetAllBoxesTransformInScene()
    {
        CheckIfAllOk();
        Transform[] boxesTransform = new Transform[boxGOs.Length];

        for (int i = 0; i < boxGOs.Length; i++)
        {
            boxesTransform[i] = boxGOs[i].transform;
        }

        return boxesTransform;
    }

    public static GameObject[] GetAllBoxGOsInScene()
    {
        CheckIfAllOk();
        return boxGOs;
    }

    public static GameObject GetSingleBoxGo(IDBoxes box)
    {
        CheckIfAllOk();
        // Box IDs start at 1 in the enum, so ID 1 maps to index 0. Because boxGOs is in name
        // order, box names must sort in ID order.
        return boxGOs[((int)box) - 1]; //menoUno perche nel largo enum parto da 1 per le box     
    }

    public static GameObject[] GetMultiplierBoxGo(List<IDBoxes> boxes){
        CheckIfAllOk();

        GameObject[] boxesGO = new GameObject[boxes.Count];

        for(int i = 0; i < boxes.Count; i++) {
            boxesGO[i] = GetSingleBoxGo(boxes[i]);
        }
            
        return boxesGO;
    }

    /// <summary>
    /// Reads boxGOs without CheckIfAllOk, so the cache must already be filled. With 4 boxes per
    /// side, side 2 returns indices 8 to 11.
    /// </summary>
    public static GameObject[] GetBoxesOfSide(IDSides idSide)
    {
        int boxesPerSize = LevelBoardConfig.LEVEL_BOARD_BOXESPERSIDE;

        GameObject[] boxes = new GameObject[boxesPerSize];

        for (int i = 0; i < boxesPerSize; i++)
        {
            int index = boxesPerSize * ((int)idSide) + i;
            boxes[i] = boxGOs[index];
        }

        return boxes;
    }
    
    /// <summary>
    /// Uses the same ID minus one mapping as GetSingleBoxGo, but without CheckIfAllOk.
    /// </summary>
    public static List<GameObject> GetTheseBoxesGOs(List<IDBoxes> idBoxes){
        List<GameObject> toRet = new List<GameObject>();
        
        for (int i = 0; i < idBoxes.Count; i++)
        {
            int index = ((int)idBoxes[i])-1;
            toRet.Add(boxGOs[index]);
        }
        
        return toRet;
    }

    /// <summary>
    /// Same lookup as GetSingleBoxGo, but it depends on the cache already being filled.
    /// </summary>
    public static GameObject GetThisBoxGO(IDBoxes idBoxes)
    {
        return boxGOs[((int)idBoxes) - 1];
    }
    #endregion

    #endregion

    public static GameObject GetMetaCameraAndCanvas()
    {
        CheckIfAllOk();
        return MetaCameraAndCanvasGO;
    }
    
    /// <summary>
    /// Sorted by name with the default string order, so Box10 sorts before Box2 unless names are
    /// zero-padded.
    /// </summary>
    private static GameObject[] FindBoxesInScene()
    {
        GameObject[] boxes = GameObject.FindGameObjectsWithTag("Box");

        var query = from item in boxes
                    orderby item.name
                    select item;

        return query.ToArray();
    }

    private static GameObject[] FindMultipliersPHsInScene()
    {
        GameObject[] multipliersPH = GameObject.FindGameObjectsWithTag("MultiplierPH");

        var query = from item in multipliersPH
            orderby item.name
            select item;

        return query.ToArray();
    }

    /// <summary>
    /// Resetting the flags forces the next scene's lookups to search again instead of returning
    /// objects from a destroyed scene.
    /// </summary>
    void OnDestroy()
    {
        semprePresentiGOsInitialed = false;
        cestinoInitialized = false;
        guantoInitialized = false;

        boxGOs = null;
        gate = null;
        guanto = null;
        cestino = null;
    }
}
