/*
 * Rotates its transform around z at currentSpeed degrees per second, changing the speed by
 * currentAcceleration in each FixedUpdate until it reaches finalSpeed. Accelerate sets a linear
 * ramp to a target speed. SmoothStop keeps the current speed and schedules a tagged, delayed
 * Accelerate to zero, timed so the wheel halts at a given angle. It calls back once speed and
 * acceleration are both zero. StopAndResetInitialRotation cancels that delayed call and restores
 * the angle read in Awake.
 */
using System;
using ObreMex.SuperInvoke;
using UnityEngine;

public class WheelRotator : MonoBehaviour
{
	private static readonly SuperInvokeTag SUPER_INVOKE_SMOOTH_STOP_TAG_NAME = SuperInvoke.CreateTag ();

	public float currentSpeed;
	public float currentAcceleration;
	private float finalSpeed;

	private float initialRotation;

	private bool inSmoothStop;
	private System.Action onSmoothStopped;

	void Awake ()
	{
		// The angle the wheel returns to on reset.
		initialRotation = transform.localRotation.eulerAngles.z;
	}

	public void Accelerate(float finalVelocity, float time)
	{
		if (time <= 0)
			throw new InvalidOperationException ("time must be greather than 0");

		finalSpeed = finalVelocity;
		// Linear ramp: going from 0 to -250 over 1.2 s gives about -208.3 deg/s².
		currentAcceleration = (finalVelocity - currentSpeed) / time;
	}

	public void SmoothStop(float stopDegrees, float time, System.Action OnStopped = null)
	{
		if (time <= 0f)
			throw new System.ArgumentException ("time must be greather than 0");

		inSmoothStop = true;
		onSmoothStopped = OnStopped;
		currentAcceleration = 0f;
		// Keeps the wheel coasting at its current speed until the scheduled brake starts.
		finalSpeed = currentSpeed;

		stopDegrees = NormalizeDegrees (stopDegrees);
		// Under constant deceleration the braking distance is v·t/2, so -250 deg/s over 5 s covers
		// 625 degrees.
		float deceleration = -currentSpeed / time;
		float totalDegreesCrossed = Mathf.Abs (currentSpeed * time + 0.5f * deceleration * time * time);
		float decelerationStartAngle;
		// The brake must start that many degrees before the target, counted back against the spin
		// direction. For negative speed with target 22.5, this gives 22.5 + 625 = 647.5, which
		// normalizes to 287.5.
		if (currentSpeed > 0f)
			decelerationStartAngle = NormalizeDegrees (stopDegrees - totalDegreesCrossed);
		else
			decelerationStartAngle = NormalizeDegrees (stopDegrees + totalDegreesCrossed);

		float waitTime;
		// The wait is the normalized gap to the start angle divided by speed. It is negative for
		// negative speed, which is why Abs is taken below. For example, at 300 degrees with start
		// 287.5 the gap is 12.5, and at -250 that gives 0.05 s.
		if (currentSpeed > 0f)
			waitTime = NormalizeDegrees (decelerationStartAngle - transform.localRotation.eulerAngles.z) / currentSpeed;
		else
			waitTime = NormalizeDegrees (transform.localRotation.eulerAngles.z - decelerationStartAngle) / currentSpeed;

		SuperInvoke.Run (() =>
		{
			Accelerate (0f, time);
		}, Mathf.Abs (waitTime), SUPER_INVOKE_SMOOTH_STOP_TAG_NAME);
	}

	public void StopAndResetInitialRotation()
	{
		// Kills the pending brake so it cannot restart deceleration after the reset.
		SuperInvoke.Kill (SUPER_INVOKE_SMOOTH_STOP_TAG_NAME);

		currentSpeed = currentAcceleration = finalSpeed = 0f;
		inSmoothStop = false;

		Vector3 losalRotationEuler = transform.localRotation.eulerAngles;
		transform.localRotation = Quaternion.Euler(losalRotationEuler.x, losalRotationEuler.y, initialRotation);
	}

	public float GetSpeed()
	{
		return currentSpeed;
	}

	void FixedUpdate ()
	{
		currentSpeed += currentAcceleration * Time.deltaTime;
		// Mathf.Sign returns 1 for zero as well, so zero acceleration takes this branch, which
		// pins the speed to finalSpeed once it is reached.
		if (Mathf.Sign (currentAcceleration) >= 1f) 
		{
			if (currentSpeed >= finalSpeed) 
			{
				currentAcceleration = 0f;
				currentSpeed = finalSpeed;
			}
		} 
		else 
		{
			if (currentSpeed <= finalSpeed) 
			{
				currentAcceleration = 0f;
				currentSpeed = finalSpeed;
			}
		}

		float degreesToRotate = currentSpeed * Time.deltaTime;
		Vector3 rotation = transform.localRotation.eulerAngles;
		transform.localRotation = Quaternion.Euler (rotation.x, rotation.y, rotation.z + degreesToRotate);

		// An exact zero comparison works here, because the clamp above assigns finalSpeed, which
		// is 0 after the braking Accelerate.
		if (inSmoothStop && currentSpeed == 0f && currentAcceleration == 0f) 
		{
			inSmoothStop = false;
			if (onSmoothStopped != null)
				onSmoothStopped ();
		}
	}

	private float NormalizeDegrees(float valueToNormalize)
	{
		// Adds whole turns at least as large as the value, then takes the remainder, so any input
		// lands in [0, 360). For example, -30 gives (-30 + 360) % 360 = 330, and 400 gives (400 +
		// 720) % 360 = 40.
		float lap = Mathf.Abs (valueToNormalize / 360f);
		float multiplier = Mathf.Ceil (lap) * 360f;

		return (valueToNormalize + multiplier) % 360f;
	}
}
