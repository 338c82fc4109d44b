/*
 * Shows a modal message picked by a key string, with localized text and a button layout chosen per
 * key. Keys that grant a reward also start a badge animation. Delay moves animationStep from 0 to
 * 1 and from 3 to 4, and Update plays steps 1, 2 and 4. Step 4 ends by sending "RewardPoint" with
 * pointUp to mainManager, so SetCompensation has to have set the amount by then.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class PopupText : MonoBehaviour {
	
	public UILabel popupLabel;
	public UILabel rewardPoints;
	
	public GameObject button_OK;
	public GameObject button_Cancel;
	public GameObject popupLT;
	public GameObject rewardpoints;
	
	public GameObject mainManager;
	
	private string popupText;
	
	/// <summary>
	/// Animation state: 0 waits for the first delay, 1 grows, 2 settles, 3 waits for the second
	/// delay, 4 flies, and -1 is finished.
	/// </summary>
	private int animationStep;
	private int pointUp;
	
	private bool isMove;
	
	/// <summary>
	/// Local position the reward badge flies to in step 4.
	/// </summary>
	private Vector3 endPos = new Vector3(62,290, -50);
	/// <summary>
	/// The badge overshoots to 50, settles back to 45, then shrinks to 25 while it flies.
	/// </summary>
	private Vector3 endSize_1 = new Vector3(50,50,1);
	private Vector3 endSize_2 = new Vector3(45,45,1);
	private Vector3 endSize_3 = new Vector3(25,25,1);
	
	private static Dictionary <string, int> df;
	
	/// <summary>
	/// Resets animationStep to 0 on each call so that a coroutine started here can advance it to 1.
	/// An unknown key matches no case, so popupLabel shows the previous popupText again.
	/// </summary>
	void SetPopupText (string label) {
		animationStep = 0;
		switch(label){
			// In the two-button layouts, OK sits at x 180 beside Cancel; the one-button layouts
			// center OK at x 0.
			case "Review" :
				if(GameManager.language == "ENGLISH") {				
					popupText = "WOULD YOU WRITE A REVIEW OF THIS APP?"; 
				} else if(GameManager.language == "KOREAN") {
					popupText = "이 앱의 리뷰를 써주시겠어요?";					
				} else {
					popupText = "このアプリのレビューを書いてみませんか？";
				}
				popupLT.transform.localPosition = new Vector3(0,20,-50);
				button_Cancel.SetActive(true);
				button_OK.SetActive(true);
				button_OK.transform.localPosition = new Vector3(180,-90,-52);
				rewardpoints.SetActive(false);
				break;
				
			case "TutorialClear" :
				if(GameManager.language == "ENGLISH") {
					popupText = "Congratulations!\nTutorialClear."; 
				} else if(GameManager.language == "KOREAN") {
					popupText = "축하합니다!\n튜토리얼을 완료했습니다.";					
				} else {
					popupText = "おめでとうございます\nチュートリアルを完了しました。";
				}
				popupLT.transform.localPosition = new Vector3(0,20,-50);
				button_Cancel.SetActive(false);
				button_OK.SetActive(false);
				rewardpoints.SetActive(true);
				rewardpoints.transform.localPosition = new Vector3(0,-90,-50);
				// The badge starts at zero scale, so it is invisible until step 1 grows it.
				rewardpoints.transform.localScale = new Vector3(0,0,0);
				isMove = true;
				// After 0.3 seconds, Delay advances step 0 to 1, and Update then begins the grow.
				StartCoroutine(Delay(0.3f));
				break;
				
			case "BUY" :
				if(GameManager.language == "ENGLISH") {
					popupText = "Do you want to purchase it?"; 
				} else if(GameManager.language == "KOREAN") {
					popupText = "구매하시겠습니까?";					
				} else {
					popupText = "購入しますか？";
				}
				popupLT.transform.localPosition = new Vector3(0,20,-50);
				button_Cancel.SetActive(true);
				button_OK.SetActive(true);
				button_OK.transform.localPosition = new Vector3(180,-90,-52);
				rewardpoints.SetActive(false);
				break;
			
			case "TournamentLose" :
				if(GameManager.language == "ENGLISH") {
					popupText = "You are lost...\nYou will be returned to the main menu after a while."; 
				} else if(GameManager.language == "KOREAN") {
					popupText = "당신은 졌습니다...\n잠시 후에 메인메뉴로 돌아갑니다.";					
				} else  {
					popupText = "あなたは失われています...\nしばらくするとメインメニューに戻ります。";
				}
				// With no buttons or badge below it, the text is lowered to y -25 to sit in the
				// middle of the panel.
				popupLT.transform.localPosition = new Vector3(0,-25,-50);
				button_Cancel.SetActive(false);
				button_OK.SetActive(false);
				rewardpoints.SetActive(false);
				break;
				
			case "TournamentRank2" :
				if(GameManager.language == "ENGLISH") {
					popupText = "Congratulations!\nYou are the runner-up of the tournament."; 
				} else if(GameManager.language == "KOREAN") {
					popupText = "축하합니다!\n토너먼트에서 준우승 하였습니다.";					
				} else  {
					popupText = "おめでとうございます!\nトーナメントで準優勝しました。";
				}
				popupLT.transform.localPosition = new Vector3(0,20,-50);
				button_Cancel.SetActive(false);
				button_OK.SetActive(false);
				rewardpoints.SetActive(true);
				rewardpoints.transform.localPosition = new Vector3(0,-90,-50);
				rewardpoints.transform.localScale = new Vector3(0,0,0);
				isMove = true;
				StartCoroutine(Delay(0.3f));
				break;
				
			case "TournamentRank1" :
				if(GameManager.language == "ENGLISH") {
					popupText = "Congratulations!\nYou are the Winner of the tournament."; 
				} else if(GameManager.language == "KOREAN") {
					popupText = "축하합니다!\n토너먼트에서 우승 하였습니다.";					
				} else {
					popupText = "おめでとうございます!\nトーナメントで優勝しました。";
				}
				popupLT.transform.localPosition = new Vector3(0,20,-50);
				button_Cancel.SetActive(false);
				button_OK.SetActive(false);
				rewardpoints.SetActive(true);
				rewardpoints.transform.localPosition = new Vector3(0,-90,-50);
				rewardpoints.transform.localScale = new Vector3(0,0,0);
				isMove = true;
				StartCoroutine(Delay(0.3f));
				break;
				
			case "TornamentBack" :
				if(GameManager.language == "ENGLISH") {
					popupText = "Tournament progression will be disappeared.\nDo you want to continue?"; 
				} else if(GameManager.language == "KOREAN") {
					popupText = "토너먼트 진행상황이 사라집니다.\n계속하시겠습니까?";					
				} else {
					popupText = "トーナメントの進行状況が失われます。\n続行しますか？";
				}
				popupLT.transform.localPosition = new Vector3(0,20,-50);
				button_Cancel.SetActive(true);
				button_OK.SetActive(true);
				button_OK.transform.localPosition = new Vector3(180,-90,-52);
				rewardpoints.SetActive(false);
				break;
				
			case "Quit" :
				if(GameManager.language == "ENGLISH") {
					popupText = "Do you want to exit?"; 
				} else if(GameManager.language == "KOREAN") {
					popupText = "종료하시겠습니까?";					
				} else  {
					popupText = "終了しますか？";
				}
				popupLT.transform.localPosition = new Vector3(0,20,-50);
				button_Cancel.SetActive(true);
				button_OK.SetActive(true);
				button_OK.transform.localPosition = new Vector3(180,-90,-52);
				rewardpoints.SetActive(false);
				break;
				
			case "NoMoney" :
				if(GameManager.language == "ENGLISH") {
					popupText = "Your point is not enough to purchase it.";
				} else if(GameManager.language == "KOREAN") {
					popupText = "포인트가 부족하여 구매할 수 없습니다.";
				} else  {
					popupText = "ポイントが不足して購入することができません。";
				}
				popupLT.transform.localPosition = new Vector3(0,20,-50);
				button_Cancel.SetActive(false);
				button_OK.SetActive(true);
				button_OK.transform.localPosition = new Vector3(0,-90,-52);
				rewardpoints.SetActive(false);
				break;
				
			case "NoMoney-Tournament" :
				if(GameManager.language == "ENGLISH") {
					popupText = "You need more points to play the game."; 
				} else if(GameManager.language == "KOREAN") {
					popupText = "포인트가 부족하여 출전할 수 없습니다.";
				} else  {
					popupText = "ポイントが不足して出場することができません。";
				}
				popupLT.transform.localPosition = new Vector3(0,20,-50);
				button_Cancel.SetActive(false);
				button_OK.SetActive(true);
				button_OK.transform.localPosition = new Vector3(0,-90,-52);
				rewardpoints.SetActive(false);
				break;
				
			case "FileReset" :
				if(GameManager.language == "ENGLISH") {
					popupText = "Your Nick-name, Record, Point & Level\nwill be removed totally.\nDo you want to continue?"; 
				} else if(GameManager.language == "KOREAN") {
					popupText = "당신의 이름, 기록, 포인트와 레벨이 모두 제거됩니다.\n계속하시겠습니까?";					
				} else  {
					popupText = "あなたの名前、記録、\nポイントとレベルがすべて削除されます。\n続行しますか？";
				}
				popupLT.transform.localPosition = new Vector3(0,20,-50);
				button_Cancel.SetActive(true);
				button_OK.SetActive(true);
				button_OK.transform.localPosition = new Vector3(180,-90,-52);
				rewardpoints.SetActive(false);
				break;
				
			case "ClearComplete" :
				if(GameManager.language == "ENGLISH") {
					popupText = "Reset is completed!!\nYou will return to the intial Menu."; 
				} else if(GameManager.language == "KOREAN") {
					popupText = "초기화가 완료되었습니다!!\n초기화면으로 돌어갑니다.";					
				} else {
					popupText = "リセットが完了しました!!\n初期画面に戻ります。";
				}
				// Also lowered, to y -30, because this message has no buttons or badge.
				popupLT.transform.localPosition = new Vector3(0,-30,-50);
				button_Cancel.SetActive(false);
				button_OK.SetActive(false);
				rewardpoints.SetActive(false);
				break;
				
			case "NetworkConnect" :
				// Only ENGLISH and KOREAN are handled in this and the following network and room
				// cases, so under any other language popupText keeps its previous value.
				if(GameManager.language == "ENGLISH") {
					popupText = "If you don't use the Wi-Fi,\nCommunication fee will be charged in some case.\nDo you want to continue?";
				} else if(GameManager.language == "KOREAN") {
					popupText = "와이파이를 사용하지 않으면 통신요금이 부과될 수 있습니다.\n계속하시겠습니까?";
				}
				popupLT.transform.localPosition = new Vector3(0,20,-50);
				button_Cancel.SetActive(true);
				button_OK.SetActive(true);
				button_OK.transform.localPosition = new Vector3(180,-90,-52);
				rewardpoints.SetActive(false);
				break;
				
			case "NetworkNotConnect" :
				if(GameManager.language == "ENGLISH") {
					popupText = "Can not connet to the Network.\nPlease try again after a while.";
				} else if(GameManager.language == "KOREAN") {
					popupText = "네트워크에 접속할 수 없습니다.\n잠시 후에 다시 시도하세요.";
				}
				popupLT.transform.localPosition = new Vector3(0,20,-50);
				button_Cancel.SetActive(false);
				button_OK.SetActive(true);
				button_OK.transform.localPosition = new Vector3(0,-90,-52);
				rewardpoints.SetActive(false);
				break;
			case "ServerNotConnect" :
				if(GameManager.language == "ENGLISH") {
					popupText = "Can not connet to the server.\nPlease try again after a while.";
				} else if(GameManager.language == "KOREAN") {
					popupText = "서버에 접속할 수 없습니다.\n잠시 후에 다시 시도하세요.";
				}
				popupLT.transform.localPosition = new Vector3(0,20,-50);
				button_Cancel.SetActive(false);
				button_OK.SetActive(true);
				button_OK.transform.localPosition = new Vector3(0,-90,-52);
				rewardpoints.SetActive(false);
				break;
				
			case "NothingRooms":
				if(GameManager.language == "ENGLISH") {
					popupText = "There is no room, you can enter.";
				} else if(GameManager.language == "KOREAN") {
					popupText = "들어갈 수 있는 방이 존재하지 않습니다.";					
				} 
				popupLT.transform.localPosition = new Vector3(0,20,-50);
				button_Cancel.SetActive(false);
				button_OK.SetActive(true);
				button_OK.transform.localPosition = new Vector3(0,-90,-52);
				rewardpoints.SetActive(false);
				break;
				
			case "CreateRoomFail":
				if(GameManager.language == "ENGLISH") {
					popupText = "Can not make the room.\nPlease try again after a while.";
				} else if(GameManager.language == "KOREAN") {
					popupText = "방을 만들 수 없습니다.\n잠시 후에 다시 시도하세요.";
				} 
				popupLT.transform.localPosition = new Vector3(0,20,-50);
				button_Cancel.SetActive(false);
				button_OK.SetActive(true);
				button_OK.transform.localPosition = new Vector3(0,-90,-52);
				rewardpoints.SetActive(false);
				break;
				
			case "JoinRoomFail":
				if(GameManager.language == "ENGLISH") {
					popupText = "Can not enter the room.\nPlease try again after a while.";
				} else if(GameManager.language == "KOREAN") {
					popupText = "방에 들어갈 수 없습니다.\n잠시 후에 다시 시도하세요.";
				}
				popupLT.transform.localPosition = new Vector3(0,20,-50);
				button_Cancel.SetActive(false);
				button_OK.SetActive(true);
				button_OK.transform.localPosition = new Vector3(0,-90,-52);
				rewardpoints.SetActive(false);
				break;
				
			case "Can't Connect Bluetooth":
				if(GameManager.language == "ENGLISH") {
					popupText = "Bluetooth not available.";
				} else if (GameManager.language =="KOREAN") {
					popupText = "블루투스를 실행할 수 없습니다.";
				}
				popupLT.transform.localPosition = new Vector3(0,20,-50);
				button_Cancel.SetActive(false);
				button_OK.SetActive(true);
				button_OK.transform.localPosition = new Vector3(0,-90,-52);
				rewardpoints.SetActive(false);
				break;
		}
		
		popupLabel.text = popupText;
		
	}
	
	/// <summary>
	/// Stores the reward amount that Update later sends to mainManager, and shows it on the badge
	/// with a leading plus sign.
	/// </summary>
	void SetCompensation(int Compensation){
		pointUp = Compensation;
		rewardPoints.text = "+"+pointUp;
	}
	
	void Update () {
		if(isMove){
			switch(animationStep){
				case 1: 
					// MoveTowards lands exactly on its target, so the Distance == 0 tests can
					// succeed: the scale moves about 70.7 units from zero to (50,50,1) at 300 per
					// second, taking roughly 0.24 seconds.
					rewardpoints.transform.localScale = Vector3.MoveTowards(rewardpoints.transform.localScale, endSize_1, Time.deltaTime * 300);
					if(Vector3.Distance(rewardpoints.transform.localScale, endSize_1) == 0){
						animationStep = 2;
					}
					break;
				case 2: 
					// Shrinks about 7.1 units to 45 at 80 per second, in roughly 0.09 seconds,
					// then starts the 0.5-second wait that moves step 3 to 4.
					rewardpoints.transform.localScale = Vector3.MoveTowards(rewardpoints.transform.localScale, endSize_2, Time.deltaTime * 80);
					if(Vector3.Distance(rewardpoints.transform.localScale, endSize_2) == 0){
						animationStep = 3;
						StartCoroutine(Delay(0.5f));
					}
					break;
				case 4: 					
					// The flight covers about 385 units from (0,-90,-50) to endPos at 1000 per
					// second, roughly 0.39 seconds. The scale needs 28.3 units at 100 per second,
					// which is about 0.28 seconds, so it finishes first and only the position is
					// tested.
					rewardpoints.transform.localPosition = Vector3.MoveTowards(rewardpoints.transform.localPosition,endPos, Time.deltaTime * 1000);
					rewardpoints.transform.localScale = Vector3.MoveTowards(rewardpoints.transform.localScale, endSize_3, Time.deltaTime * 100);
					if(Vector3.Distance(rewardpoints.transform.localPosition, endPos) == 0){
						isMove = false;
						rewardpoints.SetActive(false);
						// Runs once: isMove is cleared and the step is parked at -1, so the reward
						// is sent a single time per animation.
						mainManager.SendMessage("RewardPoint", pointUp);
						animationStep = -1;
					}
					break;
			}
		}
	
	}
	
	/// <summary>
	/// Acts only on steps 0 and 3. If a newer SetPopupText call has changed animationStep while
	/// this waited, a step other than 0 or 3 is left as it is.
	/// </summary>
	IEnumerator Delay(float delaytime){
		yield return new WaitForSeconds(delaytime);
		switch(animationStep){
			case 0: animationStep = 1; break;
			case 3: animationStep = 4; break;
		}
	}
}
