/*
 * Prepares the player fighter for a match from the saved selectedplayer: shows that wrestler's
 * model, gives the Animator the matching avatar and hands CharacterMovement that wrestler's
 * hand-held chair and ladder. Awake stores the instance in the static ps.
 */
using UnityEngine;

public class PlayerSelected : MonoBehaviour {
	public GameObject[] Players;
	public Avatar[] playeravatar;
	public GameObject[] items ;

	public static PlayerSelected ps;

	void Awake()
	{
		ps = this;
	}
	public void playerEnabled()
	{
		foreach (GameObject p in Players)
		{
			p.SetActive (false);
		}
		// Players and playeravatar are indexed by the same wrestler number, so both arrays need an
		// entry for every wrestler.
		Players [PlayerPrefs.GetInt ("selectedplayer")].SetActive (true);
		GetComponent<Animator> ().avatar = playeravatar [PlayerPrefs.GetInt ("selectedplayer")];
		// Items come in pairs per wrestler: index n takes items[2n] as the chair and items[2n+1]
		// as the ladder, so wrestler 3 gets items 6 and 7; values above 10 leave both fields
		// unchanged.
		if (PlayerPrefs.GetInt ("selectedplayer") == 0) {
			GetComponent<CharacterMovement> ().dummyHandchair = items [0];
			GetComponent<CharacterMovement> ().dummyladder = items [1];
		} else if (PlayerPrefs.GetInt ("selectedplayer") == 1) {
			GetComponent<CharacterMovement> ().dummyHandchair = items [2];
			GetComponent<CharacterMovement> ().dummyladder = items [3];

		} else if (PlayerPrefs.GetInt ("selectedplayer") == 2) {
			GetComponent<CharacterMovement> ().dummyHandchair = items [4];
			GetComponent<CharacterMovement> ().dummyladder = items [5];

		} else if (PlayerPrefs.GetInt ("selectedplayer") == 3) {
			GetComponent<CharacterMovement> ().dummyHandchair = items [6];
			GetComponent<CharacterMovement> ().dummyladder = items [7];

		} else if (PlayerPrefs.GetInt ("selectedplayer") == 4) {
			GetComponent<CharacterMovement> ().dummyHandchair = items [8];
			GetComponent<CharacterMovement> ().dummyladder = items [9];

		} else if (PlayerPrefs.GetInt ("selectedplayer") == 5) {
			GetComponent<CharacterMovement> ().dummyHandchair = items [10];
			GetComponent<CharacterMovement> ().dummyladder = items [11];

		} else if (PlayerPrefs.GetInt ("selectedplayer") == 6) {
			GetComponent<CharacterMovement> ().dummyHandchair = items [12];
			GetComponent<CharacterMovement> ().dummyladder = items [13];
		} else if (PlayerPrefs.GetInt ("selectedplayer") == 7) {
			GetComponent<CharacterMovement> ().dummyHandchair = items [14];
			GetComponent<CharacterMovement> ().dummyladder = items [15];
		} else if (PlayerPrefs.GetInt ("selectedplayer") == 8) {
			GetComponent<CharacterMovement> ().dummyHandchair = items [16];
			GetComponent<CharacterMovement> ().dummyladder = items [17];
		} else if (PlayerPrefs.GetInt ("selectedplayer") == 9) {
			GetComponent<CharacterMovement> ().dummyHandchair = items [18];
			GetComponent<CharacterMovement> ().dummyladder = items [19];
		} else if (PlayerPrefs.GetInt ("selectedplayer") == 10) {
			GetComponent<CharacterMovement> ().dummyHandchair = items [20];
			GetComponent<CharacterMovement> ().dummyladder = items [21];
		}
	
	
	}

}
