/*
 * Fills one court card: keeps the raw court name in thisName, shows it translated unless the
 * language is English, and uses it as the card's sprite name.
 */
using UnityEngine;

public class SetCourtSelect : MonoBehaviour {
	
	public UILabel courtName;
	public UISprite courtImage;
	public string thisName;
	
	public void SetCourt(string name){
		
		thisName = name;
		
		if(GameManager.language != "ENGLISH"){
			courtName.text = GameManager.CourtName(name);
		}else{
			courtName.text = name;
		}
		
		
		courtImage.spriteName = name;
	}
}
