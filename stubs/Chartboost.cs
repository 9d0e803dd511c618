// Stand-in for the Chartboost SDK, the ad network's more-apps page: more apps are always there, and
// showing them is logged.
using UnityEngine;

namespace ChartboostSDK
{
	public enum CBLocation
	{
		Default
	}

	public static class Chartboost
	{
		public static bool hasMoreApps(CBLocation location)
		{
			return true;
		}

		public static void showMoreApps(CBLocation location)
		{
			Debug.Log("Chartboost: more apps shown at " + location);
		}
	}
}
