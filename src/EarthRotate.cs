/*
 * Shrinks the object slightly at start, then slowly turns it about a fixed vertical axis.
 */
using UnityEngine;

public class EarthRotate : MonoBehaviour {
	Vector3 pivot = new Vector3(0, 0, -1.8f);

	void Start() {
		transform.localScale = new Vector3(0.97f, 0.97f, 0.97f);
	}
	
	void Update() {
		transform.RotateAround(pivot, Vector3.up, Time.deltaTime * 0.3f);
	}
}
