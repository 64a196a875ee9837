/*
 * A Unity component that only holds a reference to a knockout GameObject.
 */
using UnityEngine;

public class knockoutScript : MonoBehaviour {
	public GameObject knockout;
}
