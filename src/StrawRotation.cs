/*
 * Sends a straw across the scene from time to time. It waits off screen at x -30 for a random
 * number of Update calls. It then moves right while bobbing between about 0.8 and 1.2 in y and
 * spinning, and resets once x passes 22. The cycle then starts again, with WaitTime picking a new
 * speed and delay.
 */
using UnityEngine;

public class StrawRotation : MonoBehaviour {

	float waitTimer;	// 기다리는 시간.
	float timerCount;	// 카운트할 시간.
	bool moveStraw;		// 지푸라기 이동시작.
	bool isWaiting;			// 기다리는 타이머
	bool isUp;
	float moveSpeed;	// 지푸라기 이동 속도
	float strawUp;

	void Start () {
		waitTimer = 0;
		moveStraw = false;
		isWaiting = false;

		Debug.Log("포지션 : " + transform.position);

		transform.position = new Vector3(-30, transform.position.y, transform.position.z);
		isUp = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(moveStraw)
		{
			float strawMoveX = transform.position.x + Time.deltaTime * moveSpeed;
			float strawMoveY = transform.position.y;

			if(isUp)
			{
				strawMoveY += Time.deltaTime ;
				if(strawMoveY > 1.2f)
				{
					isUp = false;
				}
			}
			else
			{
				strawMoveY -= Time.deltaTime ;
				if(strawMoveY < 0.8f)
				{
					isUp = true;
				}

			}
			transform.eulerAngles = new Vector3(transform.eulerAngles.x,
			                                   transform.eulerAngles.y,
					transform.eulerAngles.z + Time.deltaTime * 200);
			transform.position = new Vector3(strawMoveX, strawMoveY, transform.position.z);
			if(transform.position.x > 22)
			{
				Debug.Log("짚 넘어갔음");
				isWaiting = false;
				moveStraw = false;
				transform.position = new Vector3(-30, transform.position.y, transform.position.z);
			}
		}
		else
		{
			if(!isWaiting)
			{
				WaitTime();
			}
			else
			{
				TimeCount();
			}
		}
		
	}

	//게임이 시작한 뒤부터 지푸라기 기다리는 시간
	void WaitTime()
	{
		timerCount = 0;
		// The int overloads exclude the upper bound, so moveSpeed is 8 or 9 units per second and
		// waitTimer is 120 to 299.
		moveSpeed = Random.Range(8, 10);
		waitTimer = Random.Range(120, 300);
		Debug.Log("대기시간 : " + waitTimer);
		isWaiting = true;
	}

	void TimeCount()
	{
		// The count goes up once per Update call, not by elapsed time, so the real wait depends on
		// the frame rate.
		timerCount ++;
		if(timerCount > waitTimer)
		{
			moveStraw = true;
		}
	}
}
