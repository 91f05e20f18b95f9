/*
 * Fits the camera to the background sprite: orthographicSize is half the view height, so a sprite
 * 10 units tall gives 5.
 */
using UnityEngine;

public class StartSceneArt : MonoBehaviour 
{
	public SpriteRenderer background;

	public StartSceneArt()
	{
	}

	void Start ()
    {	
		if (background != null && background.sprite != null)
		{
            float sprite_height = background.sprite.bounds.size.y;
            Debug.Log("sdf " + sprite_height);
			camera.orthographicSize = 0.5f * sprite_height;
		}
	}
	
	// Update is called once per frame
	void Update () 
    {	
	}
}
