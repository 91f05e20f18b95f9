using UnityEngine;

namespace CustomCode
{
    public class FullScreenBannerCustom : MonoBehaviour {
	
        public bool DebugMode = false;
        private string msg = "FullScreenBannerCustom";

        // Use this for initialization
        void Awake () {
        }

        void OnGUI()
        {
            // Unity may call OnGUI several times per frame, so the label is drawn only while
            // DebugMode is true on each call.
            if (DebugMode)
            {
                // The rectangle starts at the top-left corner and covers the whole screen.
                GUI.Label(new Rect(0, 0, Screen.width, Screen.height), msg);
            }
        }
    }
}
