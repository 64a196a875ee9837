/*
 * Drives one wrestler card on the selection screen, keyed by fighterno and by its GameObject name,
 * which doubles as the PlayerPrefs flag marking the wrestler as owned. Each frame it highlights
 * the card when fighterno matches the previewed fighterscount and shows either the price or the
 * select button.
 */
using UnityEngine;

public class PlayerSelection : MonoBehaviour {
	public int fighterno;
	public GameObject Select ;
	public GameObject Deselect;
	public GameObject cost, playerselect;
	// Use this for initialization
	void Start () {
		// The wrestler whose card object is named wrestler1 is marked owned on every start.
		PlayerPrefs.SetInt ("wrestler1", 1);
	}
	
	// Update is called once per frame
	void Update () {
		if (fighterno == MatchManagerScript.fighterscount) {
			Select.SetActive (true);
			Deselect.SetActive (false);
		} else {
			Select.SetActive (false);
			Deselect.SetActive (true);
		}
		if (PlayerPrefs.GetInt (name) == 1) {
			cost.SetActive (false);
			playerselect.SetActive (true);
		} else {
			cost.SetActive (true);
			playerselect.SetActive (false);
		}
	}
	public void showfighter()
	{
		MatchManagerScript.fighterscount = fighterno;
		MatchManagerScript.mms.playerselection ();
	}
	/// <summary>
	/// An owned wrestler is saved as selectedplayer and the menu reopens; otherwise the cost is
	/// deducted and the card marked owned without selecting it (1500 coins and a cost of 1000 leave
	/// 500), so a second press selects.
	/// </summary>
	public void buyselect()
	{
		if(PlayerPrefs.GetInt (name)==1){
			PlayerPrefs.SetInt("selectedplayer",fighterno);
			MatchManagerScript.mms.MainMenu();
				
		}
		else if(PlayerPrefs.GetInt("TotalCoins")>=MatchManagerScript.mms.playercost[fighterno]){
			PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")-MatchManagerScript.mms.playercost[fighterno]);
			PlayerPrefs.SetInt(name,1);
		}
		else{
			Debug.Log("not enough coins");
			MatchManagerScript.mms.DonthaveCoins();
		}
	
	}
}
