// Stand-in for the analytics SDK (AMAnalytics, AMSDK, AMEvents): each call logs its event with
// Debug.Log; nothing is sent anywhere.
using UnityEngine;

namespace AMAnalytics
{
	public class EventManager : MonoBehaviour
	{
		static void Log(string text) => Debug.Log("analytics: " + text);
		public static void AppStart() => Log("AppStart");
		public static void StartScene(int index, string scene) => Log("StartScene " + index + " " + scene);
		public static void ButtonClick(string button) => Log("ButtonClick " + button);
		public static void StartLevel(string level, string mode) => Log("StartLevel " + level + " " + mode);
		public static void LevelWin(string level, string mode) => Log("LevelWin " + level + " " + mode);
		public static void LevelLose(string level, string mode) => Log("LevelLose " + level + " " + mode);
	}

	public static class NativeInfo
	{
		public static void SetParams(string innerID, string payment) => Debug.Log("analytics: SetParams " + innerID + " " + payment);
	}
}

namespace AMSDK
{
	public static class AMSDK
	{
		public static void SetParams(string innerID, string bannerX, string bannerY) => Debug.Log("ads: SetParams " + innerID + " " + bannerX + " " + bannerY);
	}
}

namespace AMEvents
{
	public class AMEvents : MonoBehaviour
	{
		public static void OnApplicationInactive() => Debug.Log("analytics: OnApplicationInactive");
	}
}
