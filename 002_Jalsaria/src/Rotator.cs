/*
 * StartRotationZ gives EasyCor.While a condition that reads inRotationZ and an action that adds
 * degreePerFrame to the local Z angle. StopRotationZ clears that flag. The guard stops a repeated
 * start from adding a second loop.
 */
using UnityEngine;
using ObreMex.EasyCor;

public class Rotator : MonoBehaviour
{
    private bool inRotationZ;

    public void StartRotationZ(float degreePerFrame)
    {
        if (!inRotationZ)
        {
            inRotationZ = true;
            EasyCor.While(() => inRotationZ, () =>
            {

                var currentRotationEuler = transform.localRotation.eulerAngles;
                transform.localRotation = Quaternion.Euler(currentRotationEuler.x, currentRotationEuler.y, currentRotationEuler.z + degreePerFrame);

            });
        }
    }

    public void StopRotationZ()
    {
        inRotationZ = false;
    }
}
