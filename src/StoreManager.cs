/*
 * Switches the store screen between a player tab and a court tab, and remembers the active tab in
 * `select`. PlayerSelect and CourtSelect recolor the tab labels, swap the panels, lock objects and
 * character camera, then message the matching ma_ object. LeftMove, RightMove and SetLock forward
 * to whichever tab is active, and ReStart re-runs that tab's selection. Awake opens the player
 * tab.
 */
using UnityEngine; 

public class StoreManager : MonoBehaviour {
	public GameObject ui_Player, ui_Court;
	public GameObject lock_Player, lock_Court;
	public GameObject ma_Player, ma_Court;
	
	public UILabel label_Player, label_Court;
	
	public GameObject storePlayer_Cam;
	
	public GameObject ma_Language;
	
	/// <summary>
	/// Holds "Player" or "Court"; any other value makes ReStart, LeftMove, RightMove and SetLock do
	/// nothing.
	/// </summary>
	private string select = "";
	
	private Vector2 playerInfo = new Vector2();
	private Vector2 wins = new Vector2();
	
	void Awake (){
		PlayerSelect();
	}
	
	void ReStart (){
		switch(select){
		case "Player":
			PlayerSelect ();
			break;
		case "Court":
			CourtSelect ();
			break;
		}
	}
	
	void PlayerSelect(){
		select = "Player";
		
		label_Player.color = Color.yellow;
		label_Court.color = Color.white;
		
		ui_Player.SetActive (true);
		ui_Court.SetActive (false);
		
		// Only the active tab's lock object stays on, so it mirrors the highlighted label.
		lock_Player.SetActive (true);
		lock_Court.SetActive (false);
		
		// The character camera is shown only with the player tab; CourtSelect turns it off.
		storePlayer_Cam.SetActive(true);
		
		// Reset goes out before the language message, so the player view is set up before its text
		// is refreshed.
		ma_Player.SendMessage("Reset");
		ma_Language.SendMessage("StoreCharacter");
	}
	
	void CourtSelect(){
		select = "Court";
		
		label_Player.color = Color.white;
		label_Court.color = Color.yellow;

		ui_Court.SetActive (true);
		ui_Player.SetActive(false);

		lock_Court.SetActive (true);
		lock_Player.SetActive(false);

		storePlayer_Cam.SetActive(false);
		
		ma_Court.SendMessage("CourtSelectStart");
	}
	
	
	
	
	void LeftMove (){
		switch(select){
		case "Player":
			ma_Player.SendMessage ("LeftMove");
			break;
		case "Court":
			ma_Court.SendMessage ("LeftMove");
			break;
		}
	}
	
	
	void RightMove (){
		switch(select){
		case "Player":
			ma_Player.SendMessage ("RightMove");
			break;
		case "Court":
			ma_Court.SendMessage ("RightMove");
			break;
		}
	}
	
	void SetLock (){
		switch (select){
		case "Player":
			ma_Player.SendMessage("SetLock");
			break;
		case "Court":
			ma_Court.SendMessage("SetLock");
			break;
		}
	}

	void SetWorldWins (Vector2 tournament_Wins){
		wins = tournament_Wins;
	}
}
