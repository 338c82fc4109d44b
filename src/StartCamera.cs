/*
 * Plays a scripted camera intro as a chain of steps. NextCamMove sets up the step chosen by
 * movingCount, and Update slides the camera toward camMovingEnd at camMovingSpeed units per
 * second. On arrival, or after a CamDelay wait, the count advances and the next step runs, until
 * the final step hides the skip panel and tells the game manager loading is finished.
 */
using UnityEngine;
using System.Collections;

public class StartCamera : MonoBehaviour {

	bool camMoving;
	Vector3 camMovingEnd;
	float camMovingSpeed = 1f;
	int movingCount;

	GameObject gameManager;

	private void Start () {
	
			gameManager = GameObject.Find("0_game_manager");
	}

	private void Update () {

		if(camMoving){
			transform.position = Vector3.MoveTowards(transform.position,camMovingEnd, Time.deltaTime*camMovingSpeed);
			
			// 목표 위치에 도달했는지 확인. 도달했다면 기능 제거
			if (Vector3.Distance(transform.position, camMovingEnd) == 0) 
			{
				camMoving = false;
				movingCount++;
				NextCamMove();
			}
		}
	}

	private void NextCamMove(){
		switch (movingCount) {
		case 0:
			camera.depth = 1;
			transform.position = new Vector3(0, 0.3f, 2);
			transform.eulerAngles = new Vector3(0, 145, 0);
			camMovingEnd = new Vector3(2.5f, 0.3f, 2);
			camMovingSpeed = 1;
			camMoving = true;		
			break;

		case 1:
			transform.position = new Vector3(4, 1, 12);
			transform.eulerAngles = new Vector3(0, 0, 0);
			camMovingEnd = new Vector3(2.5f, 1, 12);
			camMovingSpeed = 1;
			camMoving = true;	
			break;

		// Cases 2 and 4 only wait one second, then advance through CamDelay.
		case 2:
			transform.position = new Vector3(-4, 0.46f, -12.5f);
			transform.eulerAngles = new Vector3(0, 135, 0);
			StartCoroutine(CamDelay(1f));
			break;
			
		case 3:
			// Keeps the case 2 position and rotation and only rises in y.
			camMovingEnd = new Vector3(-4, 1.9f, -12.5f);
			camMovingSpeed = 0.8f;
			camMoving = true;	
			break;

		case 4:
			StartCoroutine(CamDelay(1f));
			break;
			
		case 5:
			MoveComplete();
			break;
			
		default:
			break;
		}
	}

	private void MoveComplete(){

		GameObject.Find ("Skip Panel").SetActive (false);

		// Lowered from 1, so other cameras draw over this one again.
		camera.depth = -1;
		gameManager.SendMessage("LoadingComplete", "StartCamera");
	}

	IEnumerator CamDelay(float time) {
		yield return new WaitForSeconds(time);
		movingCount++;
		NextCamMove();
	}
}
