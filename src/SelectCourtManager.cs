/*
 * Builds a sideways strip of court cards for the courts the player can choose, and pages through
 * them with left and right buttons, writing the shown card's court name to GameManager.courtName.
 * CourtSelectStart reads each "name/flag" entry of GameManager.courtLock. It creates or reuses a
 * card named Court_<index> for each entry whose flag parses as false, and counts those cards into
 * maxCourtNumber. LeftMove and RightMove step courtNumber within the cards and set the window
 * target end_Pos. While isCourt is set, Update eases the window toward that target and refreshes
 * the arrows every frame.
 */
using UnityEngine;
using System;

public class SelectCourtManager : MonoBehaviour
{ 
	
	//UI 좌측,우측 버튼 연결.
	public GameObject leftButton;
	public GameObject rightButton;
	public GameObject ui_window;
	public GameObject ui_Court;
	
	UISprite randomCourt;

	int courtNumber;
	int maxCourtNumber;

	Vector3 end_Pos;

	bool isCourt;

	int timeCount;
	int courtCount;
	
	//코트 선택 UI초기 세팅.
	void CourtSelectStart()
	{
		Debug.Log("코트 셋팅 시작");
		maxCourtNumber = 0;
		isCourt = true;
		maxCourtNumber = 0;
		foreach (string court in GameManager.courtLock) 
		{
			string[] cour = court.Split ('/');
			// Cards are numbered only over entries whose flag is false, so courtNumber indexes
			// cards, not courtLock entries.
			if(!(bool.Parse(cour[1])))
			{
				// An existing card with this name is relabelled rather than created again, so
				// calling this twice does not duplicate cards.
				if(!GameObject.Find("Court_"+maxCourtNumber))
				{
					GameObject cou = (GameObject)Instantiate(ui_Court);
					cou.name = "Court_"+maxCourtNumber;
					cou.transform.parent = GameObject.Find("Panel(Select-Court)/Panel/Grid").transform;
					cou.SetActive(true);
					cou.transform.localScale = new Vector3(1,1,1);
					// Cards sit 960 units apart, the same spacing LeftMove and RightMove use for
					// end_Pos; card 2 is at x = -1920.
					cou.transform.localPosition = new Vector3((maxCourtNumber*-960),0,0);
					cou.GetComponent<SetCourtSelect>().SetCourt(cour[0]);

				}
				else
				{
					GameObject.Find("Court_"+maxCourtNumber).GetComponent<SetCourtSelect>().SetCourt(cour[0]);

				}
				maxCourtNumber++;
			}

		}
		// Takes the name from the card shown, as LeftMove and RightMove do.
		GameManager.courtName = GameObject.Find("Court_"+courtNumber).GetComponent<SetCourtSelect>().thisName;
		ArrowCheck();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(isCourt)
		{
			ArrowCheck();
			// Moving a fraction of the remaining gap each frame makes the window ease in and slow
			// down near end_Pos.
			ui_window.transform.localPosition = Vector3.Lerp(ui_window.transform.localPosition, end_Pos, Time.deltaTime*10);
		}
	}
	
	protected void ArrowCheck(){
		
		if(courtNumber==0){
			leftButton.SetActive(false);
			// With a single card both arrows stay hidden: courtNumber 0 and maxCourtNumber 1 give
			// false for both.
			rightButton.SetActive(maxCourtNumber > 1);
			
		}else if(courtNumber == maxCourtNumber-1){
			
			leftButton.SetActive(true);
			rightButton.SetActive(false);
		}else{
			leftButton.SetActive(true);
			rightButton.SetActive(true);
		}
		
	}
	
	//배경 좌측 버튼
	protected void LeftMove(){
		// The bound keeps courtNumber within 0..maxCourtNumber-1; the court name is still re-read
		// when the move is blocked.
		if(courtNumber>0){
			courtNumber--;
			Debug.Log("배경 이동 번호 : "+courtNumber);
			end_Pos = new Vector3(courtNumber*-960,0,0);
		}
		GameManager.courtName = GameObject.Find("Court_"+courtNumber).GetComponent<SetCourtSelect>().thisName;
		Debug.Log("배경 좌측 이동");
		
	}
	
	
	//배경 우측 버튼
	protected void RightMove(){
		// Mirrors LeftMove's upper bound; for 4 cards courtNumber stops at 3.
		if(courtNumber<maxCourtNumber-1){
			courtNumber++;
			Debug.Log("배경 이동 번호 : "+courtNumber);
			end_Pos = new Vector3(courtNumber*-960,0,0);
		}
		GameManager.courtName =  GameObject.Find("Court_"+courtNumber).GetComponent<SetCourtSelect>().thisName;
		Debug.Log("배경 우측 이동");
		
	}
}
