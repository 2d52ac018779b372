// Stand-in for the mobile ads plug-in's component on the object tagged "ads" (not part of this
// project). There is no ad network here: an interstitial that is asked for is only written out.
using UnityEngine;

public class GoogleMobileAdsImplementation : MonoBehaviour
{
	void show_admob_interstitial ()
	{
		print ("Interstitial ad asked for");
	}
}
