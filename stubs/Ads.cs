/*
 * Stand-in for the ad service (interstitial ads): it shows nothing and prints one line where an
 * interstitial would be shown.
 */
using UnityEngine;

public class AdmobIntestritial_JavaScript : MonoBehaviour {
	public static void showInterstitial() { Player.Say("ad: interstitial"); }
}
