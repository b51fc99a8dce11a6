// Plain stand-in for the Flurry analytics SDK (FlurryAgent): records and prints each call.
using System.Collections.Generic;
using UnityEngine;

public class FlurryAgent
{
    public static FlurryAgent Instance { get; } = new FlurryAgent();

    /// <summary>Every call received, in order.</summary>
    public readonly List<string> Calls = new List<string>();

    void Record(string call) { Calls.Add(call); Debug.Log("Flurry " + call); }
    public void setReportLocation(bool reportLocation) { Record("setReportLocation " + reportLocation); }
    public void onStartSession(string apiKey) { Record("onStartSession"); }
    public void logEvent(string eventName) { Record("logEvent " + eventName); }
    public void onEndSession() { Record("onEndSession"); }
}
