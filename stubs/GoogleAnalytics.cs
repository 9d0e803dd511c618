// Stand-in for the Google Analytics plug-in: screen views and events are logged, not sent.
using UnityEngine;

public static class GoogleAnalytics
{
	public static void LogScreenView(string screen)
	{
		Debug.Log("Analytics: screen " + screen);
	}

	public static void LogEvent(string category, string action, string label, long value)
	{
		Debug.Log("Analytics: event " + category + ", " + action + ", " + label + ", " + value);
	}
}
