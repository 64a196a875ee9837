// Stand-in for the AdMob ads plug-in: no ads here, ShowBanner only prints that the banner shows.
using UnityEngine;

public class AndroidAdMobBannerInterstitial : MonoBehaviour
{
	public void ShowBanner()
	{
		Debug.Log("ads: banner shows");
	}
}
