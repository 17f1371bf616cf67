// Stand-ins of the AdMob banner and interstitial plug-ins and of the Google Analytics helper: they
// hold the ad's shown or closed state and print the events. No ad is shown, nothing is sent.
using UnityEngine;

public class AdMobController : MonoBehaviour
{
	public bool shown = true;
	public void hideAdd() { shown = false; }
}

public class AdMobControllerInterstitial : MonoBehaviour
{
	public bool closed;
	public bool cerroBannerMethod() { return closed; }
}

public class GoogleAnalyticsHelper : MonoBehaviour
{
	public void logEvent(string category, string action, long value) { Debug.Log("analytics: " + category + " " + action + " " + value); }
}
