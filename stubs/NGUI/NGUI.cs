// Stand-in for the NGUI widget library: widgets keep their size, depth, colour, sprite and text.
// NGUI's camera sends OnPress and OnClick; here the host sends them by name.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public int width = 100, height = 100, depth;
	public Color color = Color.white;
}

public class UISprite : UIWidget
{
	public string spriteName = "";
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UITexture : UIWidget { }
