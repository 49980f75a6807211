/*
 * Builds physics ropes from copies of a RopeChain between a start target and an end target. Each
 * rope's links go under a placeholder with a random name, which sits under a shared [Ropator]
 * object. BuildRope joins each link's joint to the one before it, attaches the end target to the
 * last link, sets the end-to-start distance, and then shows the links through delayed SuperInvoke
 * calls. The returned placeholder name is what DestroyRope takes, and destroying the last rope
 * also destroys the shared parent.
 */
using System.Collections.Generic;
using System.Linq;
using ObreMex.EasyCor;
using ObreMex.SuperInvoke;
using UnityEngine;

public class Ropator : MonoBehaviour
{
    private const string ROPE_CHAIN_PREFIX = "chain_";
    private const string ROPATOR_GO_NAME = "[Ropator]";

    private static Transform ropatorTransform;
    /// <summary>
    /// Holds every live rope placeholder. DestroyRope looks ropes up by name in this list.
    /// </summary>
    private static List<Transform> generatedRopes = new List<Transform>();

    /// <returns>Rope GO Name (generated automatically)</returns>
    public static string BuildRope(RopeChain goChainToUse
                                 , int numberOfChains
                                 , RopeStartTarget startFrom
                                 , RopeEndTarget endTo)
    {

        CheckMyInstance();
        
        string phName;
        Transform chainPH = InstantiatePh(out phName);

        RopeChain[] ropeChains = new RopeChain[numberOfChains];

        //Instanziamo le catene e le concateniamo
        for (int i = 0; i < numberOfChains; i++)
        {
            // All links start stacked at the start target's position, and only the joints set
            // below link them to each other.
            var instance = (RopeChain)Instantiate(goChainToUse, startFrom.transform.position, Quaternion.identity);
            instance.transform.SetParent(chainPH);
            instance.transform.position = startFrom.transform.position;

            instance.setGOName("[" + ROPE_CHAIN_PREFIX + i + "]");

            // The first link is flagged before it is joined, so setPreviousChain keeps the start
            // target's anchor instead of the link's own connectedAnchorPoint.
            if (i == 0)
            {
                instance.setAsFirstChainObj();
                instance.setPreviousChain(startFrom);
            }
            else
                instance.setPreviousChain(ropeChains[i - 1]);

            ropeChains[i] = instance;
        }


        //attacchiamo il dopo-rope alla rope
        endTo.setPreviousChain(ropeChains[ropeChains.Length - 1]);

        // The distance is the link count times the span of one link: 5 links with anchor x values
        // of -0.3 and 0.2 give 5 * 0.5 = 2.5.
        var distanceBetweenTheTwoEndPoints = numberOfChains
                                            * (Mathf.Abs(goChainToUse.anchorPointForSuccessiveChain.x)
                                            + Mathf.Abs(goChainToUse.getHingeJointAnchorPoint_X()));

        endTo.initDistanceJoint(startFrom, distanceBetweenTheTwoEndPoints);
        //FACCIAMOLE APPARIRE
        for (int i = 0; i < ropeChains.Length; i++)
        {
            // A copy of i is taken so that each delayed lambda shows its own link and not the
            // loop's final index.
            int tempIndex = i;
            SuperInvoke.Run(() => ropeChains[tempIndex].setVisible(true), 0.1f);
        }

        return phName;
    }

    private static Transform InstantiatePh(out string phName)
    {
        var nameToUse = GenerateGuid();
        while (generatedRopes.Any(item => item.name == nameToUse))
            nameToUse = GenerateGuid();

        // The placeholder name is the hex string wrapped in brackets, and it is also the value
        // returned to the caller.
        phName = "[" + nameToUse + "]";

        var go = new GameObject(phName);

        var goTransformTest = go.transform;
        goTransformTest.SetParent(ropatorTransform);

        generatedRopes.Add(goTransformTest);

        return goTransformTest;
    }

    /// <summary>
    /// Builds a 32-character uppercase hex string from 16 random bytes, each padded to two digits,
    /// so 10 becomes "0A".
    /// </summary>
    private static string GenerateGuid()
    {
        string result = string.Empty;
        byte[] random = new byte[16];

        for (int i = 0; i < 16; i++)
        {
            random[i] = (byte)UnityEngine.Random.Range(0, 255);
            result += random[i].ToString("X").PadLeft(2, '0');
        }

        return result;
    }

    /// <summary>
    /// Throws if no rope has that name, so each name can be destroyed only once. The links go with
    /// the placeholder because they are its children.
    /// </summary>
    public static void DestroyRope(string ropeName)
    {
        var ropeToDestroy = generatedRopes.Find(item => item.name == ropeName);

        if(ropeToDestroy == null)
            throw new System.Exception(string.Format("Error: Rope \"{0}\" doesn't exists anymore.", ropeName));

        Destroy(ropeToDestroy.gameObject);
        generatedRopes.Remove(ropeToDestroy);

        if(generatedRopes.Count == 0)
        {
            Destroy(ropatorTransform.gameObject);
            ropatorTransform = null;
        }
    }

    /// <summary>
    /// Creates the shared parent only when no object with that name is found in the scene.
    /// </summary>
    private static void CheckMyInstance()
    {
        if (GameObject.Find(ROPATOR_GO_NAME) == null)
        {
            ropatorTransform = new GameObject(ROPATOR_GO_NAME).transform;
        }
    }
}
