/*
 * On Awake, fits the four assigned cameras to a centred 3:2 viewport. It compares screen width/3
 * with height/2, shrinks either the viewport height (letterbox) or its width (pillarbox) to keep
 * 3:2, centres it, and gives every camera the same rect.
 */
using UnityEngine;

public class resolution : MonoBehaviour {
	float fH;
	float fY;
	float fX;
	float fW;
	
	public Camera mainCam; 
	public Camera player1Cam;
	public Camera player2Cam;
	public Camera startCam;
	
	Rect rcTex;
	
	int nPerWidth = 3;// 비율 너비
	int nPerHeight = 2;// 비율 높이

	
	void Awake()
	{
		Debug.Log("화면 해상도 결정 시작!!");
		ResolutionView ();
	}
	
	void ResolutionView()
	{
		// Both divisions are integer divisions. For example, 1024x768 gives (341, 384), so x < y
		// and the height is cut: fH = (2/3)*1024/768 ≈ 0.889, fY ≈ 0.056.
		Vector2 res = new Vector2(Screen.width/nPerWidth, Screen.height/nPerHeight); // 화면 비율 계산
		Vector2 screenSize = new Vector2(Screen.width, Screen.height);
		Debug.Log("화면 크기 : " + screenSize);
		Debug.Log("화면 비율 계산 결과 : " + res);
		if(res.x < res.y)
		{
			Debug.Log("res.x < res.y");
			fH = ((float)nPerHeight / (float)nPerWidth) * Screen.width / Screen.height;
			fY = (1.0f - fH) * 0.5f;
			fX = 0.0f;
			fW = 1.0f;
		}
		else if (res.x > res.y)
		{
			Debug.Log("res.x > res.y");
			fW = ((float)nPerWidth / (float)nPerHeight) * Screen.height / Screen.width;
			fX = (1.0f - fW) * 0.5f;
			fY = 0.0f;
			fH = 1.0f;
		}
		else
		{
			fX = 0.0f;
			fW = 1.0f;
			fY = 0.0f;
			fH = 1.0f;
		}
		// 가운데 Viewport에 고정
		mainCam.rect = new Rect (fX, fY, fW, fH); 
		player1Cam.rect = new Rect (fX, fY, fW, fH); 
		player2Cam.rect = new Rect (fX, fY, fW, fH); 
		startCam.rect = new Rect (fX, fY, fW, fH); 
		
	}
	
	
	
	
}
