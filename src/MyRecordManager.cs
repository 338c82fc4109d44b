/*
 * Fills the record screen's labels from GameManager's static counters: tournament wins one per
 * line, and single-play matches, wins and losses with a truncated win percentage.
 */
using UnityEngine;

public class MyRecordManager : MonoBehaviour {
	
	public UILabel label_Tournament;
	public UILabel label_Single;
	public UILabel label_Multi;
	
	public UILabel winning_Single;
	public UILabel winning_Multi;
	
	void ShowMyRecord () {	
		SetTournament();
		SetSinglePlay();
	}
	
	void SetTournament(){
		label_Tournament.text = GameManager.win_Ama +"\n"+GameManager.win_Semi+"\n"+GameManager.win_Pro+"\n"+GameManager.win_World;
	}
	
	void SetSinglePlay(){
		label_Single.text = GameManager.single_Match +"\n"+GameManager.single_Win+"\n"+(GameManager.single_Match-GameManager.single_Win);
		// Truncates toward zero: 3 wins out of 4 matches gives 75, and 2 out of 3 gives 66.
		int winningRate = (int)((float)GameManager.single_Win/(float)GameManager.single_Match*100);
		if(winningRate<0) winningRate=0;
		winning_Single.text = winningRate+"%";
	}
}
