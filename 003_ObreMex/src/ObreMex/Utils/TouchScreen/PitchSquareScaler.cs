/*
 * Scales the object in x and y as two touches move apart or together, checked each physics step.
 */
using UnityEngine;
using ObreMex.Utils.Math;
using System;

namespace ObreMex.Utils.TouchScreen
{
    public class PitchSquareScaler : MonoBehaviour
    {
        const float MIN_SENSIBILITY = 0.1f;
        const float MAX_SENSIBILITY = 3;
        const float DEFAULT_SENSIBILITY = 0.1f;

        const float MIN_PITCH_DELTA = -100;
        const float MAX_PITCH_DELTA = 100;

        public float minScale;
        public float maxScale;

        [Range(MIN_SENSIBILITY, MAX_SENSIBILITY)]
        public float sensibility = DEFAULT_SENSIBILITY;

        Touch touch0;
        Touch touch1;

        float prevDistance;
        bool firstCycle = false;

        void FixedUpdate()
        {
            if (Input.touchCount == 2)
            {
                touch0 = Input.GetTouch(0);
                touch1 = Input.GetTouch(1);

                float currentDistance = Vector3.Distance(touch0.position, touch1.position);
                // The change in distance per step is clamped to between -100 and 100, the input
                // range of the mapping below.
                float pitchDelta = Mathf.Clamp(currentDistance - prevDistance, MIN_PITCH_DELTA, MAX_PITCH_DELTA);

                // On the first step of a new gesture the delta is forced to zero, so the scale
                // does not jump by the distance left over from an earlier gesture.
                if (firstCycle)
                {
                    firstCycle = false;
                    prevDistance = currentDistance;
                    pitchDelta = 0;
                }

                // GMath.IntervalMapping maps the clamped delta from [-100, 100] onto [-maxScale,
                // maxScale], and sensibility then scales the result.
                float scaleDelta = GMath.IntervalMapping(pitchDelta, MIN_PITCH_DELTA, MAX_PITCH_DELTA, -maxScale, maxScale) * sensibility;

                
                // Each axis changes in size by the delta, is clamped to minScale..maxScale and
                // keeps its sign, so a mirrored axis stays mirrored; the new vector has z set to
                // 0.
                float scaleX = Mathf.Sign(transform.localScale.x) * Mathf.Clamp(System.Math.Abs(transform.localScale.x) + scaleDelta, minScale, maxScale);
                float scaleY = Mathf.Sign(transform.localScale.y) * Mathf.Clamp(System.Math.Abs(transform.localScale.y) + scaleDelta, minScale, maxScale);
                transform.localScale = new Vector3(scaleX, scaleY);

                prevDistance = currentDistance;
            }
            else
            {
                firstCycle = true;
            }
        }
    }
}
