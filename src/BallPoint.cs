/*
 * Places a court marker and eight surrounding marker objects each frame from three flags. Start
 * finds the eight markers by name and hides their renderers and this object's own; Serve,
 * PositionZ, PositionX and PlayerChange only change the flags, and Update turns them into
 * positions. While serving, the marker sits on one of four court spots and the points form a
 * narrow ring; otherwise it sits at x = 0 at one end and the ring is wider.
 */
using UnityEngine;

public class BallPoint : MonoBehaviour {
	private bool isServe;
	private GameObject ball_play;

	private GameObject bp1;
	private GameObject bp2;
	private GameObject bp3;
	private GameObject bp4;
	private GameObject bp5;
	private GameObject bp6;
	private GameObject bp7;
	private GameObject bp8;

	private bool isUp;
	private bool isLeft;


	void Awake() {
		ball_play = GameObject.Find ("3_ball_play");
	}
	
	void Start() {
		bp1 = GameObject.Find ("ball_point_1");
		bp2 = GameObject.Find ("ball_point_2");
		bp3 = GameObject.Find ("ball_point_3");
		bp4 = GameObject.Find ("ball_point_4");
		bp5 = GameObject.Find ("ball_point_5");
		bp6 = GameObject.Find ("ball_point_6");
		bp7 = GameObject.Find ("ball_point_7");
		bp8 = GameObject.Find ("ball_point_8");
		
		transform.renderer.enabled = false;
		bp1.transform.renderer.enabled = false;
		bp2.transform.renderer.enabled = false;
		bp3.transform.renderer.enabled = false;
		bp4.transform.renderer.enabled = false;
		bp5.transform.renderer.enabled = false;
		bp6.transform.renderer.enabled = false;
		bp7.transform.renderer.enabled = false;
		bp8.transform.renderer.enabled = false;
	}

	void Serve(bool serve) {
		isServe = serve;
	}

	void PositionZ(bool positionZ) {
		isUp = positionZ;
	}
	
	void PositionX(bool positionX) {
		isLeft = positionX;
	}

	/// <summary>
	/// Flips isUp, so the next Update moves the marker between the z = -7.35 and z = 9.4 ends.
	/// </summary>
	void PlayerChange() {
		if(isUp) {
			isUp = false;
		} else {
			isUp = true;
		}
	}
	
	void Update() {
		// Example: serving with isUp true and isLeft false places this object at (-3.4, 0.01,
		// -7.35).
		if(isServe) {
			if(isUp) {
				if(isLeft) {
					transform.position = new Vector3(3.4f, 0.01f, -7.35f);
				} else {
					transform.position = new Vector3(-3.4f, 0.01f, -7.35f);
				}
			} else {
				if(isLeft) {
					transform.position = new Vector3(3.4f, 0.01f, 9.4f);
				} else {
					transform.position = new Vector3(-3.4f, 0.01f, 9.4f);
				}
			}
			
			// The eight local offsets step around a rectangle starting at (0, 0, 75); x is ±40
			// while serving against ±82 below, and z is ±75 in both modes.
			bp1.transform.localPosition = new Vector3(0, 0, 75);
			bp2.transform.localPosition = new Vector3(40, 0, 75);
			bp3.transform.localPosition = new Vector3(40, 0, 0);
			bp4.transform.localPosition = new Vector3(40, 0, -75);
			bp5.transform.localPosition = new Vector3(0, 0, -75);
			bp6.transform.localPosition = new Vector3(-40, 0, -75);
			bp7.transform.localPosition = new Vector3(-40, 0, 0);
			bp8.transform.localPosition = new Vector3(-40, 0, 75);
		} else {
			if(isUp) {
				transform.position = new Vector3(0, 0.01f, -7.35f);
			} else {
				transform.position = new Vector3(0, 0.01f, 9.4f);
			}
			
			bp1.transform.localPosition = new Vector3(0, 0, 75);
			bp2.transform.localPosition = new Vector3(82, 0, 75);
			bp3.transform.localPosition = new Vector3(82, 0, 0);
			bp4.transform.localPosition = new Vector3(82, 0, -75);
			bp5.transform.localPosition = new Vector3(0, 0, -75);		
			bp6.transform.localPosition = new Vector3(-82, 0, -75);
			bp7.transform.localPosition = new Vector3(-82, 0, 0);
			bp8.transform.localPosition = new Vector3(-82, 0, 75);
		}
	}
}
