/*
 * Flags which of ten named pieces is overlapping another 2D collider, keeping the result in shared
 * static flags and retinting that piece's sprite. Start picks the normal tint by scene, clears
 * every flag and looks up all ten sprites by name. The trigger callbacks then act only on the
 * sprite whose name matches this component's own object.
 */
using UnityEngine;
using System.Runtime;

public class DragDropTrigger : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance shares one set of flags; true means that piece is touching another
    /// collider.
    /// </summary>
    public static bool s11;
    public static bool s12;
    public static bool s13;
    public static bool s14;
    public static bool s21;
    public static bool s22;
    public static bool s23;
    public static bool s31;
    public static bool s32;
    public static bool s41;

    /// <summary>
    /// right is the resting tint and wrong the overlap tint; Start sets both before any trigger
    /// callback reads them.
    /// </summary>
    private Color right;
    private Color wrong;

	private UISprite sub11;
	private UISprite sub12;
	private UISprite sub13;
	private UISprite sub14;
	private UISprite sub21;
	private UISprite sub22;
	private UISprite sub23;
	private UISprite sub31;
	private UISprite sub32;
	private UISprite sub41;

    void Start()
	{
		if (Application.loadedLevelName == "ship_positions_cpu_modern" || Application.loadedLevelName == "ship_positions_player1_modern" || Application.loadedLevelName == "ship_positions_player2_modern")
		{
			right = new Color(0.019607844f, 0.54901963f, 0.80784315f, 1);
		}
		else
		{
			right = new Color(0.78431374f, 0.627451f, 0.47058824f, 1);
		}

		wrong = new Color(0.8627451f, 0.3529412f, 0.3137255f, 1);
	
		// Each instance clears all ten shared flags when it starts, so nothing set in an earlier
		// scene carries over.
		s41 = false;
		s32 = false;
		s31 = false;
		s23 = false;
		s22 = false;
		s21 = false;
		s14 = false;
		s13 = false;
		s12 = false;
		s11 = false;
		
		// GameObject.Find returns null when no active object has that name, so this line throws
		// unless all ten objects exist and are active.
		sub11 = GameObject.Find("sub11").GetComponent<UISprite>();
		sub12 = GameObject.Find("sub12").GetComponent<UISprite>();
		sub13 = GameObject.Find("sub13").GetComponent<UISprite>();
		sub14 = GameObject.Find("sub14").GetComponent<UISprite>();
		sub21 = GameObject.Find("sub21").GetComponent<UISprite>();
		sub22 = GameObject.Find("sub22").GetComponent<UISprite>();
		sub23 = GameObject.Find("sub23").GetComponent<UISprite>();
		sub31 = GameObject.Find("sub31").GetComponent<UISprite>();
		sub32 = GameObject.Find("sub32").GetComponent<UISprite>();
		sub41 = GameObject.Find("sub41").GetComponent<UISprite>();
    }

    void Update()
    {
    }

    void OnTriggerStay2D(Collider2D col)
    {
        if (col.gameObject.name != null)
        {
			// name is this component's own object name, not col's, so the piece being touched
			// picks the case; any unlisted name changes nothing.
			switch(name)
			{
				case "sub11": s11 = true; sub11.depth = 1; sub11.color = wrong; break;
				case "sub12": s12 = true; sub12.depth = 1; sub12.color = wrong; break;
				case "sub13": s13 = true; sub13.depth = 1; sub13.color = wrong; break;
				case "sub14": s14 = true; sub14.depth = 1; sub14.color = wrong; break;
				case "sub21": s21 = true; sub21.depth = 1; sub21.color = wrong; break;
				case "sub22": s22 = true; sub22.depth = 1; sub22.color = wrong; break;
				case "sub23": s23 = true; sub23.depth = 1; sub23.color = wrong; break;
				case "sub31": s31 = true; sub31.depth = 1; sub31.color = wrong; break;
			 	case "sub32": s32 = true; sub32.depth = 1; sub32.color = wrong; break;
				case "sub41": s41 = true; sub41.depth = 1; sub41.color = wrong; break;
			}
        }
    }

    void OnTriggerExit2D(Collider2D col)
    {
		if (col.gameObject.name != string.Empty)
		{
			switch(name)
			{
				// Exit reverses Stay for the same piece, setting depth 0, the resting tint and the
				// flag back to false.
				case "sub11": s11 = false; sub11.depth = 0; sub11.color = right; break;
				case "sub12": s12 = false; sub12.depth = 0; sub12.color = right; break;
				case "sub13": s13 = false; sub13.depth = 0; sub13.color = right; break;
				case "sub14": s14 = false; sub14.depth = 0; sub14.color = right; break;
				case "sub21": s21 = false; sub21.depth = 0; sub21.color = right; break;
				case "sub22": s22 = false; sub22.depth = 0; sub22.color = right; break;
				case "sub23": s23 = false; sub23.depth = 0; sub23.color = right; break;
				case "sub31": s31 = false; sub31.depth = 0; sub31.color = right; break;
				case "sub32": s32 = false; sub32.depth = 0; sub32.color = right; break;
				case "sub41": s41 = false; sub41.depth = 0; sub41.color = right; break;
			}
		}
    }
}
