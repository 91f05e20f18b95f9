using UnityEngine;

public class MusicPlay : MonoBehaviour {
	public static MusicPlay instance;
	// Use this for initialization
	void Awake () {
		instance = this;
		if(PlayerPrefs.GetInt("music")==0)
		{
		audio.Play();
		}	
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void Play()
	{
		audio.Play();
	}
	public void Stop()
	{
		audio.Stop();
	}
}
