// Stand-in for NGUI's tweens (TweenPosition, TweenScale): they hold their settings and direction and move nothing.
using UnityEngine;

public class TweenPosition : MonoBehaviour { }

public class TweenScale : MonoBehaviour
{
	public float delay;
	public bool forward;

	public void PlayForward()
	{
		forward = true;
		enabled = true;
	}
}
