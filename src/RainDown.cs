/*
 * Moves its object down at rainDownSpeed units per second, the speed being set through the
 * SetRainDownSpeed message, and destroys it once y drops below -3.
 */
using UnityEngine;

public class RainDown : MonoBehaviour {

	float rainPosition;
	float rainDownSpeed;
	void Start () {
		rainPosition=transform.position .y ;
	}
	
	// Update is called once per frame
	void Update () {
		rainPosition -= Time.deltaTime * rainDownSpeed;
		if(rainPosition < -3) Destroy(gameObject);
		transform.position = new Vector3(transform.position .x  ,rainPosition ,transform.position .z);
	}

	void SetRainDownSpeed(float speed){
		rainDownSpeed = speed;
		}
}
