using UnityEngine;

public class GameMainRootResize : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        int screen_width = Screen.width;
        int screen_height = Screen.height;
        // 以供拉伸的屏幕比例，
        float fitNum = screen_width * 720f / (screen_height * 1280f);
        
        // Aspect relative to 1280x720: 2400x1080 gives 1.25, 1920x1080 gives 1.
        transform.localScale = new Vector3(fitNum, fitNum, 1f);
    }

    // Update is called once per frame
	void Update ()
	{
	
	}
}
