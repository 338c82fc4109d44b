/*
 * Sways the object horizontally by adding a per-frame step to its x position. The step ramps
 * between -0.03 and 0.03 and reverses direction when it passes either bound.
 */
using UnityEngine;

public class Fog01 : MonoBehaviour {
	
	bool isLeft;
	float positionX;
	float nowPositionX;
	
	// Use this for initialization
	void Start () {
		isLeft = true;
		positionX = 0;
		nowPositionX = transform.position.x;
	}
	
	// Update is called once per frame
	void Update () {
		if(isLeft)
		{
			// At 60 fps the step changes by about 0.0005 per frame, so going from 0 to 0.03 takes
			// about one second.
			positionX += Time.deltaTime * 0.03f;
			if(positionX > 0.03f) { isLeft = false; }
		}
		else
		{
			positionX -= Time.deltaTime * 0.03f;
			if(positionX < -0.03f) { isLeft = true; }
		}
		// positionX is added to the current x every frame rather than to a fixed start, so the
		// step works as a velocity and the x position accumulates.
		transform.position = new Vector3(transform.position.x+positionX,transform.position.y,transform.position.z);
	}
}
