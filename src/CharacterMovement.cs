/*
 * Marks the match over and asks the match manager to disable gameplay objects; Awake publishes
 * this instance as cm.
 */
using UnityEngine;

public class CharacterMovement : MonoBehaviour {
	public bool matchover;
	public GameObject dummyHandchair;
	public GameObject dummyladder;

	public static CharacterMovement cm;

	void Awake()
	{
		cm = this;
	}
	public void rematch()
	{
		matchover = true;
		MatchManagerScript.mms.Gameplayobjectdisabled ();
	}
}
