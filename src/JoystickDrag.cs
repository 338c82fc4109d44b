/*
 * Turns drags on an on-screen stick into stepped movement values for a player object. SetPlayer
 * must supply the player before any drag or release, and SetMoving can block both; OnDrag moves
 * the stick and sends StickMoveX and StickMoveY, and a release recentres it and sends zeros.
 */
using UnityEngine;

public class JoystickDrag : MonoBehaviour {

	GameObject gameManager;
	GameObject stick;
	GameObject player;
	
	//캐릭터 조이스틱 이동값
	float stickX;
	float stickY;

	float X;
	float Y;

	bool isMove = true;

	void Start() {
		gameManager = GameObject.Find ("0_game_manager");
		stick = GameObject.Find ("Stick Button");
	}
	
	void SetMoving(bool move) {
		isMove = move;
	}

	void OnDrag(Vector2 delta) {
		if(isMove) {
			// Deltas accumulate only while the stick is within ±87 on x; once a drag carries it
			// past, the next drag snaps it back to ±86 instead of adding.
			if(stick.transform.localPosition.x <= 87f && stick.transform.localPosition.x >= -87f) {
				stickX = stickX + delta.x;
			} else if (stick.transform.localPosition.x > 87f) {
				stickX = 86f;
			} else if(stick.transform.localPosition.x < -87f){
				stickX = -86;
			}
			if(stick.transform.localPosition.y <= 84f && stick.transform.localPosition.y >= -84f) {
				stickY = stickY + delta.y;
			} else if(stick.transform.localPosition.y > 84f) {
				stickY = 83f;
			} else if (stick.transform.localPosition.y < -84f) {
				stickY = -83;
			}
			
			stick.transform.localPosition = new Vector3(stickX, stickY, -10);
			
			// Quantises each axis: |v| ≤ 2 gives 0, under 45 gives ±0.5, 45 or more gives ±1; e.g.
			// x = 30 sends 0.5, x = 60 sends 1.
			if(stick.transform.localPosition.x > 2 && stick.transform.localPosition.x < 45) {
				X = 0.5f;
			} else if(stick.transform.localPosition.x >= 45){
				X = 1;
			} else if(stick.transform.localPosition.x < -2 && stick.transform.localPosition.x > -45) {
				X = -0.5f;
			} else if(stick.transform.localPosition.x <= -45) {
				X = -1f;
			} else {
				X = 0;
			}
			
			if(stick.transform.localPosition.y > 2 && stick.transform.localPosition.y < 45) {
				Y = 0.5f;
			} else if (stick.transform.localPosition.y >= 45) {
				Y = 1f;
			} else if(stick.transform.localPosition.y < -2 && stick.transform.localPosition.y > -45) {
				Y = -0.5f;
			}  else if(stick.transform.localPosition.y <= -45) {
				Y = -1f;
			} else {
				Y = 0;
			}
			
			player.SendMessage ("StickMoveX", X);
			player.SendMessage ("StickMoveY", Y);
		}
	}
	
	void OnPress(bool isDown) {
		if(isDown == false && isMove) {
			stickX = 0;
			stickY = 0;
			X = 0;
			Y = 0;
			
			player.SendMessage ("StickMoveX", X);
			player.SendMessage ("StickMoveY", Y);
			
			stick.transform.localPosition = new Vector3(0, 0, -10);
		}
	}

	void SetPlayer(GameObject playOBJ) {
		player = playOBJ;
	}
}
