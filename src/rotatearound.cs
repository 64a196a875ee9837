using UnityEngine;

public class rotatearound : MonoBehaviour {
	public GameObject target;
	public float speed;

	// Update is called once per frame
	void Update () {
		transform.RotateAround (target.transform.position, Vector3.up, speed * Time.deltaTime);
	}
}
