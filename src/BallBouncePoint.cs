using UnityEngine;

public class BallBouncePoint : MonoBehaviour 
{
	bool ani;	//애니메이션 진행 중?

	bool isPause;		//게임 일시정지 감지
	
	float scale;
	
	void Start () {
		ani = false;
		scale = 0;
		// The mark starts almost invisible. Its y scale stays at 0.1 throughout.
		transform.localScale = new Vector3(0.001f, 0.1f, 0.001f);
	}
	
	//공이 닿을 때 튕기는 이펙트
	void BounceEffect ()
	{
		ani = true;
	}

	//게임 일시정지 감지, 일시정지 예약(퍼즈)
	void Pause (bool stop) 
	{	
		isPause = stop;
	}

	void Update () 
	{
		//일시정지가 아닐 경우에만 작동
		if(!isPause) {
			//애니메이션 중이면 진행
			if(ani) {
				// The scale grows 0.015 per frame, so it reaches the 0.17 limit on the 12th frame
				// (about 0.18), then resets to 0 and hides.
				scale += 0.015f;

				//0.17가 최대치 넘으면 초기화
				if (scale >= 0.17f) {
					ani = false;
					scale = 0;
				}

				transform.localScale = new Vector3(scale, 0.1f, scale);
			}
		}
	}
}
