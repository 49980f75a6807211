/*
 * Eases its object from one position to another along half a cosine wave once StartMovement is
 * called, advancing each frame until within 0.05 units of the target.
 */
using UnityEngine;

public class CosMover : MonoBehaviour {

	public float frequency = 1f;
	private Vector3 positionA, positionB;
	private float elapsedTime;
	private bool inMovement;

	public void Update() {
		if (inMovement) {
			elapsedTime += Time.deltaTime;

			float cosEcart = Mathf.Cos (2 * Mathf.PI * frequency * elapsedTime);
			// At frequency 1 the object reaches positionB after 0.5 seconds.
			transform.position = positionA + (positionB - positionA)*0.5f*(1 - cosEcart);

			inMovement = CheckDestinationReached ();
		}
	}

	public void StartMovement(Vector3 positionA, Vector3 positionB) {
		this.positionA = positionA;
		this.positionB = positionB;
		elapsedTime = 0f;
		inMovement = true;
	}

	private bool CheckDestinationReached() {
		float distance = Vector3.Distance (transform.position, positionB);
		return distance > 0.05f;
	}

}
