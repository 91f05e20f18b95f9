/*
 * Fades this object's black UISprite from opaque to clear when any scene other than menu starts,
 * then calls AMAnalytics.EventManager.StartScene. loadScene fades it back to black and then loads
 * the named scene. Start publishes the static instance so other scripts can call loadScene.
 */
using UnityEngine;
using System.Collections;

public class backStartExit : MonoBehaviour {
	
	public static backStartExit instance;
	private UISprite back;

	void Start () {
		instance = this;
		back = GetComponent<UISprite> ();
		
		if(!Application.loadedLevelName.Equals("menu")){
			StartCoroutine(sceneStart());
		}		
		
	}
	

	void Update () {
	}
			
	public void loadScene (string sceneName) {
		StartCoroutine(sceneLoad(sceneName));
	}
	
	IEnumerator sceneStart () {
		int i = 30;
		while(i>-1) {
			back.color = new Color(0f,0f,0f,i*0.033f);
			yield return new WaitForSeconds(0.01f);
			i--;
		}
		AMAnalytics.EventManager.StartScene(Application.loadedLevel, Application.loadedLevelName);
	}
	
	IEnumerator sceneLoad (string scene) {
		int i = 1;
		// Thirty steps of 0.033 reach alpha 0.99. At step 20, when it is about two-thirds dark,
		// LoadingLabel is scaled up to become visible.
		while(i<31) {
			back.color = new Color(0f,0f,0f,i*0.033f);

			if (GameObject.Find ("LoadingLabel")) {
				if(i == 20) GameObject.Find("LoadingLabel").transform.localScale = new Vector3(1f,1f,1f);
			}

			yield return new WaitForSeconds(0.01f);
			i++;
		}
		Application.LoadLevel(scene);
	}
    
}
