// Stand-in for the game's ad service, which is not rebuilt here: it says what it would do.
using UnityEngine;

public class AdsScript
{
	public static readonly AdsScript Instance = new AdsScript();

	public void _ADbannerHide() { Debug.Log("ads: the banner would be hidden"); }

	public void _ADInterstitialShow() { Debug.Log("ads: an interstitial would be shown"); }
}
