/*
 * On start, hides the ancient and medieval backgrounds and the medieval and modern blocks by
 * scaling them to zero, and sets both era buttons to the b_choose sprite.
 */
using UnityEngine;

public class TimeModeScript : MonoBehaviour 
{
	public TimeModeScript()
    {
    }
	
	void Start ()
    {
		var ancient = GameObject.Find("AncientBG");
		var medieval = GameObject.Find("MedievalBG");
		var medieval_block = GameObject.Find("MedievalBlock");
		var medieval_button = GameObject.Find("MedievalBut");
		var modern_block = GameObject.Find("ModernBlock");
		var modern_button = GameObject.Find("ModernBut");
		
		// Zero scale hides an object while it stays active, so GameObject.Find can still locate it
		// later.
		ancient.transform.localScale = new Vector3(0, 0, 0);
		medieval.transform.localScale = new Vector3(0, 0, 0);
		medieval_block.transform.localScale = new Vector3(0, 0, 0);
		medieval_button.GetComponent<UISprite>().spriteName = "b_choose";
		modern_block.transform.localScale = new Vector3(0, 0, 0);
		modern_button.GetComponent<UISprite>().spriteName = "b_choose";
	}
	
	void Update ()
    {	
	}
}
