/*
 * Store screen for courts. It builds cards from GameManager.courts, pages through them like the
 * selection screen, and each frame shows whether the shown court is locked. For a locked court it
 * shows the required level or the point price, plus a buy button when the player qualifies. courts
 * entries are read as name/level/price and courtLock entries as name/flag, and both are indexed by
 * courtNumber, so the two lists must stay in the same order. SetLock rewrites the courtLock entry
 * with the shown court's name to unlocked.
 */
using UnityEngine;

public class StoreCourtManager : MonoBehaviour {
	
	//UI 좌측,우측 버튼 연결.
	public GameObject leftButton;
	public GameObject rightButton;
	public GameObject ui_window;
	public GameObject menuManager;
	public GameObject ui_Court;

	UISprite randomCourt;

	int courtNumber;
	int maxCourtNumber;

	Vector3 end_Pos;

	bool isCourt;
	
	public GameObject ui_Lock;
	public GameObject ui_Cell;

	public UILabel ui_Lock_Label;
	public UILabel ui_Cell_Label;

	int timeCount;
	int courtCount;

	void CourtSelectStart(){
		Debug.Log("코트 셋팅 시작");
		maxCourtNumber = 0;
		isCourt = true;
		maxCourtNumber = 0;
		
		foreach (string court in GameManager.courts) 
		{
			
			string[] cour = court.Split ('/');
			// Cards are made only for indices below courts.Count-1, so the last entry gets no
			// card. With 5 courts, cards 0..3 exist, maxCourtNumber becomes 4, and RightMove stops
			// at 3.
			if(!GameObject.Find("Court_"+maxCourtNumber) && maxCourtNumber<GameManager.courts.Count-1)
			{
				GameObject cou = (GameObject)Instantiate(ui_Court);
				cou.name = "Court_"+maxCourtNumber;
				cou.transform.parent = GameObject.Find("Panel(Store - Court)/Panel/Grid").transform;
				cou.SetActive(true);
				cou.transform.localScale = new Vector3(1,1,1);
				cou.transform.localPosition = new Vector3((maxCourtNumber*-960),0,0);
				cou.GetComponent<SetCourtSelect>().SetCourt(cour[0]);

			}
			else
			{
				if(maxCourtNumber<GameManager.courts.Count-1){
					GameObject.Find("Court_"+maxCourtNumber).GetComponent<SetCourtSelect>().SetCourt(cour[0]);
				}
			}
			maxCourtNumber++;

		}
		
		maxCourtNumber = GameManager.courts.Count-1;
		
		Debug.Log("코트 개수 : "+maxCourtNumber);
		
		ArrowCheck();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(isCourt)
		{
			ArrowCheck();
			ui_window.transform.localPosition = Vector3.Lerp(ui_window.transform.localPosition, end_Pos, Time.deltaTime*10);
		}
	}
	
	protected void ArrowCheck(){
		
		if(courtNumber==0){
			leftButton.SetActive(false);
			// Unlike the selection screen, the right arrow is always shown at index 0.
			rightButton.SetActive(true);
			
		}else if(courtNumber == maxCourtNumber-1){
			
			leftButton.SetActive(true);
			rightButton.SetActive(false);
		}else{
			leftButton.SetActive(true);
			rightButton.SetActive(true);
		}
		
		string[] ck = GameManager.courts[courtNumber].ToString().Split('/');
		string[] cks = GameManager.courtLock[courtNumber].ToString().Split('/');
		if(bool.Parse(cks[1])){
			ui_Lock.SetActive(true);
			// Level is checked before points; with enough level but too few points the price is
			// shown without a buy button.
			if(GameManager.playerLevel >= int.Parse(ck[1])){
				if(GameManager.playerPoint >= int.Parse(ck[2])){
					ui_Cell.SetActive(true);
					if(GameManager.language == "ENGLISH"){
						ui_Cell_Label.text = "BUY";
					}else if(GameManager.language == "KOREAN"){
						ui_Cell_Label.text = "구매";
					}else{
						ui_Cell_Label.text = "購入";
					}
					// The price reaches MenuManager.CellPoint only when the buy button is shown.
					MenuManager.CellPoint =int.Parse(ck[2]);
				}else{
					ui_Cell.SetActive(false);
				}
				
				
				if(GameManager.language == "ENGLISH"){
					// "#,#" groups thousands, so 12000 shows as "12,000", while a price of 0
					// formats as an empty string.
					ui_Lock_Label.text = "Point  "+int.Parse(ck[2]).ToString("#,#");
				}else if(GameManager.language == "KOREAN"){
					ui_Lock_Label.text = "필요 포인트  "+int.Parse(ck[2]).ToString("#,#");
				}else{
					ui_Lock_Label.text = "ポイント  "+int.Parse(ck[2]).ToString("#,#");
				}
				
			}else{
				ui_Cell.SetActive(false);
				if(GameManager.language == "ENGLISH"){
					ui_Lock_Label.text = "LEVEL  "+ck[1];
				}else  if(GameManager.language == "KOREAN"){
					ui_Lock_Label.text = "필요 레벨  "+ck[1];
				}else{
					ui_Lock_Label.text = "レベル  "+ck[1];
				}
			}
		}else{
			ui_Lock.SetActive(false);
			ui_Cell.SetActive(false);
		}
		
	}
	
	//배경 좌측 버튼
	protected void LeftMove(){
		if(courtNumber>0){
			courtNumber--;
			Debug.Log("배경 이동 번호 : "+courtNumber);
			end_Pos = new Vector3(courtNumber*-960,0,0);
		}
		
		Debug.Log("배경 좌측 이동");
		
	}
	
	
	//배경 우측 버튼
	protected void RightMove(){
		if(courtNumber<maxCourtNumber-1){
			courtNumber++;
			Debug.Log("배경 이동 번호 : "+courtNumber);
			end_Pos = new Vector3(courtNumber*-960,0,0);
		}
		
		Debug.Log("배경 우측 이동");
		
		
	}
	
	void SetLock(){
		int c = 0;
		// Takes the shown court's name, then replaces the first courtLock entry with that name by
		// "name/False", which bool.Parse reads as false.
		string[] cl = GameManager.courtLock[courtNumber].ToString().Split('/');
		foreach (string court in GameManager.courtLock) {
			
			string[] ch = court.Split('/');
			if(cl[0] == ch[0]){
				GameManager.courtLock.RemoveAt(c);
				GameManager.courtLock.Insert(c,ch[0]+"/"+false);
				// Leaving the loop right after editing the list avoids the exception foreach
				// throws when its list changes.
				break;
			}
			c++;
		}
		
	}
	
	
	
}
