/*
 * Keeps one persistent AudioSource-backed music player across scene loads and exposes Play and
 * Stop.
 */
using UnityEngine;

[RequireComponent (typeof (AudioSource))]
[RequireComponent (typeof (AudioListener))]
class MusicPlayer:MonoBehaviour 
{
	static MusicPlayer instance = null;
	public static MusicPlayer Instance
	{
		get{
			if(instance == null)
				instance = (MusicPlayer)FindObjectOfType(typeof(MusicPlayer));			
			return instance;
		}
	}
	
	void Awake()
	{
		// Any duplicate copy destroys itself.
		if(Instance != this)
			Destroy(gameObject);		
		else
      		DontDestroyOnLoad(gameObject);		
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
