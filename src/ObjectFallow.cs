/*
 * Detaches this camera from its parent, then each frame aims it at chair and moves it a
 * Time.deltaTime fraction of the way toward a point 10 units along x from the chair; after two
 * seconds it disables its Camera and itself.
 */
using UnityEngine;

public class ObjectFallow : MonoBehaviour {

	public GameObject chair;
	public Vector3 pos;

	// Use this for initialization
	void Start () {
		transform.parent = null;
		Invoke ("stoplookchair", 2);
	}
	
	// Update is called once per frame
	void Update () {
		transform.LookAt (chair.transform);
		pos = chair.transform.position;
		pos.x = chair.transform.position.x + 10;
		transform.position = Vector3.Lerp (transform.position, pos, Time.deltaTime);
	}
	void stoplookchair()
	{
		GetComponent<Camera> ().enabled = false;
		enabled = false;
	}
}
