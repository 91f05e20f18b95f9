/*
 * Plays the game's sound effects through the AudioSource on this object, reached by other code
 * through the static instance. Each public play method checks the shared static sound flag, sets
 * the source volume to a fixed per-clip level times loudQ, and fires its clip with PlayOneShot.
 * The charging, explosion and splash methods pick one of several variants at random. The sound
 * flag is read from player preferences in Start.
 */
using UnityEngine;

public class SoundPlay : MonoBehaviour {
	public static SoundPlay instance;
	public AudioClip	charging;
	public AudioClip	charging2;
	public AudioClip	charging3;
	
	public AudioClip	flyby;
	
	public AudioClip	explosion;
	public AudioClip	explosion2;
	public AudioClip	explosion3;
	public AudioClip	explosion4;
	
	public AudioClip	splash;	
	public AudioClip	splash2;
	public AudioClip	splash3;
	
	public AudioClip	horn;
	public AudioClip	krakenVoice;
	public AudioClip	krakenVoice2;
	public AudioClip	bell;
	
	public AudioClip	sinkShipLong;
	public AudioClip	sinkShipShort;
	public AudioClip	shipBubbles;
	
	public AudioClip	menuIntro;
	public AudioClip	menuClick;
	
	public AudioClip	bonusUp;
	
	public AudioClip	winAncient;
	public AudioClip	loseAncient;
	public AudioClip	winMedieval;
	public AudioClip	loseMedieval;
	public AudioClip	winModern;
	public AudioClip	loseModern;
	
	public AudioClip	emergency;
	public AudioClip	guidance;
	
	
	/// <summary>
	/// Global multiplier applied to every clip's volume, shared by all instances. With loudQ at
	/// 0.5, playBell sets volume 0.6 × 0.5 = 0.3.
	/// </summary>
	public static float loudQ = 1.0f;
	
	public static bool sound = true;
	
	// Use this for initialization
	void Start () {
		instance=this;
		// GetInt returns 0 when the key has never been saved, so sound starts on by default and
		// any other stored value turns it off.
		if(PlayerPrefs.GetInt("sound")==0)
		{
			sound=true;
		}
		else
		{
			sound=false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void playBell()
	{
		if(sound)
		{
			// The volume is set on the shared source before each shot, so every method writes its
			// own level rather than inheriting the last call's.
			audio.volume=0.6f*loudQ;
			audio.PlayOneShot(bell);
		}
	}
	
	
	public void playHorn()
	{
		if(sound)
		{
			audio.volume=1*loudQ;
			audio.PlayOneShot(horn);
		}
	}
	
	public void playCharging()
	{
		if(sound)
		{
			audio.volume=1*loudQ;
			audio.Stop();
			// The int Random.Range excludes its upper bound, so (1,4) yields 1, 2 or 3 and every
			// case is reachable. The Stop call above halts whatever the source is playing before
			// the new variant starts.
			switch(Random.Range(1,4))
			{
				case 1:
					audio.PlayOneShot(charging);
					break;
				case 2:
					audio.PlayOneShot(charging2);
					break;
				case 3:
					audio.PlayOneShot(charging3);
					break;
			}
		}
		
	}
	
	public void playFlyby()
	{
		if(sound)
		{
			audio.volume=0.5f*loudQ;
			audio.PlayOneShot(flyby);
		}
	}
	
	public void playExplosion()
	{
		if(sound)
		{
			audio.volume=1*loudQ;
			audio.Stop();
			// Range(1,5) yields 1 to 4, one value for each of the four explosion clips.
			switch(Random.Range(1,5))
			{
				case 1:
					audio.PlayOneShot(explosion);
					break;
				case 2:
					audio.PlayOneShot(explosion2);
					break;
				case 3:
					audio.PlayOneShot(explosion3);
					break;
				case 4:
					audio.PlayOneShot(explosion4);
					break;
			}
		}
		
	}
	
	public void playSplash()
	{
		if(sound)
		{
			audio.volume=1*loudQ;
			audio.Stop();
			switch(Random.Range(1,4))
			{
				case 1:
					audio.PlayOneShot(splash);
					break;
				case 2:
					audio.PlayOneShot(splash2);
					break;
				case 3:
					audio.PlayOneShot(splash3);
					break;
			}
		}
	}
	
	public void playKrakenVoice()
	{
		if(sound)
		{
			audio.volume=1*loudQ;
			// Range(1,3) yields 1 or 2. Unlike charging, explosion and splash, this method does
			// not call Stop first.
			switch(Random.Range(1,3))
			{
				case 1:
					audio.PlayOneShot(krakenVoice);
					break;
				case 2:
					audio.PlayOneShot(krakenVoice2);
					break;
			}
		}
	}
	
	public void playSinkShipLong()
	{
		if(sound)
		{
			audio.volume=1*loudQ;
			audio.PlayOneShot(sinkShipLong);
		}
	}
	public void playSinkShipShort()
	{
		if(sound)
		{
			audio.volume=1*loudQ;
			audio.PlayOneShot(sinkShipShort);
		}
	}
	
	public void playShipBubbles()
	{
		if(sound)
		{
			audio.volume=1*loudQ;
			audio.PlayOneShot(shipBubbles);
		}
	}
	
	public void playMenuIntro()
	{
		if(sound)
		{
			// At 0.2, the menu intro is the quietest level set in this class.
			audio.volume=0.2f*loudQ;
			audio.PlayOneShot(menuIntro);
		}
	}
	
	public void playMenuClick()
	{
		if(sound)
		{
			audio.volume=1*loudQ;
			audio.PlayOneShot(menuClick);
		}
	}
	public void playBonusUp()
	{
		if(sound)
		{
			audio.volume=1*loudQ;
			audio.PlayOneShot(bonusUp);
		}
	}
	
	public void playWinAncient()
	{
		if(sound)
		{
			audio.volume=1*loudQ;
			audio.PlayOneShot(winAncient);
		}
	}
	
	public void playLoseAncient()
	{
		if(sound)
		{
			audio.volume=1*loudQ;
			audio.PlayOneShot(loseAncient);
		}
	}
	
	public void playWinMedieval()
	{
		if(sound)
		{
			audio.volume=1*loudQ;
			audio.PlayOneShot(winMedieval);
		}
	}
	
	public void playLoseMedieval()
	{
		if(sound)
		{
			audio.volume=1*loudQ;
			audio.PlayOneShot(loseMedieval);
		}
	}
	
	public void playWinModern()
	{
		if(sound)
		{
			audio.volume=1*loudQ;
			audio.PlayOneShot(winModern);
		}
	}
	
	public void playLoseModern()
	{
		if(sound)
		{
			audio.volume=1*loudQ;
			audio.PlayOneShot(loseModern);
		}
	}
	
	public void playEmergency()
	{
		if(sound)
		{
			audio.volume=0.6f*loudQ;
			audio.PlayOneShot(emergency);
		}
	}
	
	public void playGuidance()
	{
		if(sound)
		{
			// Guidance shares the 0.6 level used by bell and emergency.
			audio.volume=0.6f*loudQ;
			audio.PlayOneShot(guidance);
		}
	}
}
