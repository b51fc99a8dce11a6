/*
 * Static helpers around the Flurry SDK that do something only on iOS and Android players.
 * StartFlurry turns off location reporting, opens a session and logs the given event name, and
 * EndSessionFlurry closes the session.
 */
using UnityEngine;

public class FlurryAnalyticsCheck : MonoBehaviour {
	
	void Start () {
	
	}
	
	void Update () {
	
	}



	public static void StartFlurry(string EventsName)
	{
				if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android) 
					{
							FlurryAgent.Instance.setReportLocation (false);
							FlurryAgent.Instance.onStartSession ("YOUR_FLURRY_API_KEY");
					
							FlurryAgent.Instance.logEvent (EventsName);
					}
	}
	
	public static void EndSessionFlurry()
	{
				if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android) 
					{
						FlurryAgent.Instance.onEndSession ();
					}
	}
}
