/*
 * Turns the object around its local Z axis each physics step. Time.deltaTime inside FixedUpdate is
 * the fixed step, so a rate of 90 with a 0.02 step adds 1.8 degrees.
 */
using UnityEngine;

public class StaticRotator : MonoBehaviour
{
    public float degreesPerSecond;

    void FixedUpdate()
    {
        float degreeToRotateForThisFrame = degreesPerSecond * Time.deltaTime;

        var currentRotationEuler = transform.localRotation.eulerAngles;
        transform.localRotation = Quaternion.Euler(currentRotationEuler.x, currentRotationEuler.y, currentRotationEuler.z + degreeToRotateForThisFrame);
    }
}
