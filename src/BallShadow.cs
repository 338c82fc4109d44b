/*
 * Each frame follows the serve ball if it exists, else the play ball, copying its x and z and
 * pinning y at 0.01.
 */
using UnityEngine;

public class BallShadow : MonoBehaviour {
	GameObject ball;
	float distanceY;
	float scale;
	float hidth = 10;

	void Update() {
		if(GameObject.Find ("4_ball_serve/ball_D/Tennis_ball")) {
			ball = GameObject.Find ("4_ball_serve/ball_D/Tennis_ball");
		} else if(GameObject.Find ("3_ball_play")) {
			ball = GameObject.Find ("3_ball_play");
		}
		
		transform.position = new Vector3(ball.transform.position.x, 0.01f, ball.transform.position.z);
	}
}
