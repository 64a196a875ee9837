// Stand-in for the in-app billing plug-in's GamePlayExample: no store here, every purchase answers unpaid and grants nothing.
using UnityEngine;

public class GamePlayExample : MonoBehaviour
{
	public void Boost()
	{
		unpaid("Boost");
	}

	public void unlocklevels()
	{
		unpaid("unlocklevels");
	}

	void unpaid(string product)
	{
		Debug.Log("billing: " + product + " not paid, nothing granted");
	}
}
