/*
 * Wraps one Android Java object, built with two ad unit identifiers, and forwards banner and
 * interstitial commands to it by method name. Awake creates that object only when running on
 * Android. Each public method repeats the same platform check before calling through, so on other
 * platforms a call only logs when Config.DEBUG is set, and the two query methods return false.
 * Calls need to come after Awake, because the Java object is built there.
 */
using UnityEngine;

public class AdmobController : MonoBehaviour
{
    /// <summary>
    /// Java-side ad object; it stays null off Android, which is why every call sits behind the same
    /// platform test.
    /// </summary>
    private AndroidJavaObject jo = null;

    void Awake()
    {
        if(Application.platform == RuntimePlatform.Android) {
			// The constructor arguments are the Java class name followed by two ad unit
			// identifiers, passed as strings.
			jo = new AndroidJavaObject("com.teldelin.admobhover.admobhover", "YOUR_AD_UNIT_ID_1", "YOUR_AD_UNIT_ID_2");
		}
		
		if(Config.DEBUG) {
			Debug.Log ("initAdmob");
		}
    }
	
	public void reloadAd() {
        if(Application.platform == RuntimePlatform.Android) {
			jo.Call("reloadAd");
		}
		
		if(Config.DEBUG) {
			Debug.Log ("reloadAdmob");
		}

    }
	
	public void killAd() {
        if(Application.platform == RuntimePlatform.Android) {
			jo.Call("killAd");
		}
		
		if(Config.DEBUG) {
			Debug.Log ("killAd");
		}

    }
	
	public void showAd() {
        if(Application.platform == RuntimePlatform.Android) {
			jo.Call("showAd");
		}
		
		if(Config.DEBUG) {
			Debug.Log ("showAdmob");
		}
    }
	
	public void hideAd() {
        if(Application.platform == RuntimePlatform.Android) {
			jo.Call("hideAd");
			
			// The reload runs right after the hide, and only on Android, so with DEBUG on its own
			// log line prints before hideAdmob.
			reloadAd();
		}
		
		if(Config.DEBUG) {
			Debug.Log ("hideAdmob");
		}

    }

	public void pauseAd() {
        if(Application.platform == RuntimePlatform.Android) {
			jo.Call("pauseAd");
		}
		
		if(Config.DEBUG) {
			Debug.Log ("pauseAdmob");
		}

    }

	public void resumeAd() {
        if(Application.platform == RuntimePlatform.Android) {
			jo.Call("resumeAd");
		}
		
		if(Config.DEBUG) {
			Debug.Log ("resumeAdmob");
		}

    }
	
	public void initInterstitial() {
        if(Application.platform == RuntimePlatform.Android) {
			jo.Call("initInterstitial");
		}
		
		if(Config.DEBUG) {
			Debug.Log ("initInterstitial");
		}

    }
	
	/// <summary>
	/// Asks the Java object whether an interstitial is ready; off Android it stays false, so
	/// callers never see one as loaded there.
	/// </summary>
	public bool isInterstitielLoaded() {
		bool resultat = false;
        if(Application.platform == RuntimePlatform.Android) {
			resultat = jo.Call<bool>("isInterstitialLoaded");
		}
		
		if(Config.DEBUG) {
			Debug.Log ("isInterstitielLoaded - " + resultat);
		}

		return resultat;
    }
	
	/// <summary>
	/// Same pattern as the interstitial query: the Java result on Android, false elsewhere.
	/// </summary>
	public bool isAdMini() {
		bool resultat = false;
        if(Application.platform == RuntimePlatform.Android) {
			resultat = jo.Call<bool>("isAdMini");
		}
		
		if(Config.DEBUG) {
			Debug.Log ("isAdMini - " + resultat);
		}

		return resultat;
    }
	
	public void showInterstitial() {
        if(Application.platform == RuntimePlatform.Android) {
			jo.Call("showInterstitial");
		}
		
		if(Config.DEBUG) {
			Debug.Log ("showInterstitial");
		}
    }
	
	public void loadInterstitial() {
        if(Application.platform == RuntimePlatform.Android) {
			jo.Call("loadInterstitial");
		}
		
		if(Config.DEBUG) {
			Debug.Log ("loadInterstitial");
		}
    }
}
