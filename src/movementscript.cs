/*
 * Walks the object at a fixed velocity until walktime seconds have passed, and restart puts it
 * back where Awake found it.
 */
using UnityEngine;

public class movementscript : MonoBehaviour {
	public Vector3 velocity;
	public float walktime;
	Vector3 startpos;
	float walked;

	void Awake () {
		startpos = transform.position;
	}

	// Update is called once per frame
	void Update () {
		if (walked < walktime) {
			transform.position += velocity * Time.deltaTime;
			// Time is counted after moving, so the last frame can overshoot walktime by one
			// deltaTime.
			walked += Time.deltaTime;
		}
	}
	public void restart()
	{
		transform.position = startpos;
		walked = 0;
	}
}
