/*
 * Activates only the enemy whose index is saved under EnemySelected, and gives the Animator that
 * index's avatar.
 */
using UnityEngine;

public class EnemySelected : MonoBehaviour {
	public GameObject[] Enemies;
	public Avatar[] enemyavatar;

	public void EnemyEnabled()
	{
		foreach (GameObject e in Enemies)
		{
			e.SetActive (false);
		}
		// A key never set reads as 0, so the first enemy is shown.
		Enemies [PlayerPrefs.GetInt ("EnemySelected")].SetActive (true);
		GetComponent<Animator> ().avatar = enemyavatar [PlayerPrefs.GetInt ("EnemySelected")];
	}
}
