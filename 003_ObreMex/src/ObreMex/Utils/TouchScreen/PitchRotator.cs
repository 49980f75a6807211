/*
 * Turns the object about its z axis by the change in angle of the line between two touches, scaled
 * by sensibility and checked each physics step.
 */
using UnityEngine;
using ObreMex.Utils.Math;

namespace ObreMex.Utils.TouchScreen
{
    /**
     * This component allow to rotate a GameObject
     * with respect of the pitch with 2 fingers.
     */

    public class PitchRotator : MonoBehaviour
    {

        const float MIN_SENSIBILITY = 1;
        const float MAX_SENSIBILITY = 3;
        private const float DEFAULT_SENSIBILITY = 1;
        const float CALIBRATION = 45f;
        bool firstCycle = false;

        [Range(MIN_SENSIBILITY, MAX_SENSIBILITY)]
        public float sensibility = DEFAULT_SENSIBILITY;

        Touch touch0;
        Touch touch1;

        float prevAngle;

        void FixedUpdate()
        {
            if (Input.touchCount == 2)
            {
                touch0 = Input.GetTouch(0);
                touch1 = Input.GetTouch(1);

                float currentAngle = GMath.Degree(touch0.position, touch1.position);

                // firstCycle is set whenever there are not two touches, so a new gesture starts
                // from the current angle and rotates by zero.
                if (firstCycle)
                {
                    firstCycle = false;
                    prevAngle = currentAngle;
                }

                float angleDelta = (currentAngle - prevAngle) * sensibility;
                // A scaled step of 45 degrees or more is dropped, though prevAngle still advances:
                // with sensibility 3, a 15-degree turn gives 45 and is ignored, while 10 degrees
                // gives 30 and is applied.
                if (Mathf.Abs(angleDelta) < CALIBRATION)
                {
                    transform.Rotate(0, 0, angleDelta);
                }

                prevAngle = currentAngle;
            }
            else {
                firstCycle = true;
            }
        }
    }
}
