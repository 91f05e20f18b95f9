/*
 * Drives the menu-flow scenes from one component whose behavior branches on the loaded scene name
 * and, for clicks, on its own GameObject name. Awake fills the scene's labels with strings from
 * Words. Start, only in the "menu" scene, sets the music and sound button sprites from PlayerPrefs
 * and may start the music. Escape and button clicks both navigate through
 * backStartExit.instance.loadScene and report to AMAnalytics. The music, sound and mode choices
 * reach other scenes through PlayerPrefs keys.
 */
using UnityEngine;
using System.Collections;

public class MenuBut : MonoBehaviour 
{	
	/// <summary>
	/// Assigned only in Start when the scene is "menu", and every read sits behind the same check,
	/// so they stay null in other scenes.
	/// </summary>
	UISprite musicBut;
	UISprite soundBut;
	
	void Awake()
	{
		// Each case looks up labels by exact GameObject name. GameObject.Find returns null when no
		// object has that name, so a renamed label makes GetComponent throw here. Scenes with no
		// case, such as "menu", keep their authored text.
		switch(Application.loadedLevelName)
		{
		case "info":
			GameObject.Find("TopInfoLabel").GetComponent<UILabel>().text = Words.about; 
			GameObject.Find("InfoLabel").GetComponent<UILabel>().text = Words.info; 
			break;
		case "player_mode":
			GameObject.Find("SelectModeLabel").GetComponent<UILabel>().text = Words.choose_game_mode;
			GameObject.Find("CPULabel").GetComponent<UILabel>().text = Words.vs_cpu;
			GameObject.Find("2PlayersLabel").GetComponent<UILabel>().text = Words.vs_player;			
			break;
		case "stats":
			GameObject.Find("TopInfoLabel").GetComponent<UILabel>().text = Words.gamer_stats; 
			GameObject.Find("StatsAllLabel").GetComponent<UILabel>().text = Words.total_games; 
			GameObject.Find("StatsWinLabel").GetComponent<UILabel>().text = Words.total_wins; 
			GameObject.Find("StatsLoseLabel").GetComponent<UILabel>().text = Words.total_looses; 
			break;
		case "time_mode":
			GameObject.Find("AncientLabel").GetComponent<UILabel>().text = Words.ancient; 
			GameObject.Find("MedievalLabel").GetComponent<UILabel>().text = Words.medieval;
			GameObject.Find("ModernLabel").GetComponent<UILabel>().text = Words.modern;
			GameObject.Find("SelectTimeModeLabel").GetComponent<UILabel>().text = Words.select_age;
			GameObject.Find("MedievalBlockLabel").GetComponent<UILabel>().text = Words.win_2_to_open;
			GameObject.Find("ModernBlockLabel").GetComponent<UILabel>().text = Words.win_5_to_open;
			GameObject.Find("LoadingLabel").GetComponent<UILabel>().text = Words.loading;
			break;
		case "winlose":
			GameObject.Find("WinCPUCongratLabel").GetComponent<UILabel>().text = Words.congratulations;
			break;
		case "ship_positions_cpu_antique":
			GameObject.Find("LoadingLabel").GetComponent<UILabel>().text = Words.loading;
			GameObject.Find("ArrangeLabel").GetComponent<UILabel>().text = Words.arrange_ships;
			break;
		case "ship_positions_cpu_medieval":
			GameObject.Find("LoadingLabel").GetComponent<UILabel>().text = Words.loading;
			GameObject.Find("ArrangeLabel").GetComponent<UILabel>().text = Words.arrange_ships;
			break;
		case "ship_positions_cpu_modern":
			GameObject.Find("LoadingLabel").GetComponent<UILabel>().text = Words.loading;
			GameObject.Find("ArrangeLabel").GetComponent<UILabel>().text = Words.arrange_ships;
			break;
		case "ship_positions_player1_antique":
			GameObject.Find("Player1ArrangeLabel").GetComponent<UILabel>().text = Words.arrange_ships_player1;
			break;
		case "ship_positions_player2_antique":
			GameObject.Find("LoadingLabel").GetComponent<UILabel>().text = Words.loading;
			GameObject.Find("Player2ArrangeLabel").GetComponent<UILabel>().text = Words.arrange_ships_player2;
			break;
		case "ship_positions_player1_medieval":
			GameObject.Find("Player1ArrangeLabel").GetComponent<UILabel>().text = Words.arrange_ships_player1;
			break;
		case "ship_positions_player2_medieval":
			GameObject.Find("LoadingLabel").GetComponent<UILabel>().text = Words.loading;
			GameObject.Find("Player2ArrangeLabel").GetComponent<UILabel>().text = Words.arrange_ships_player2;
			break;
		case "ship_positions_player1_modern":
			GameObject.Find("Player1ArrangeLabel").GetComponent<UILabel>().text = Words.arrange_ships_player1;
			break;
		case "ship_positions_player2_modern":
			GameObject.Find("LoadingLabel").GetComponent<UILabel>().text = Words.loading;
			GameObject.Find("Player2ArrangeLabel").GetComponent<UILabel>().text = Words.arrange_ships_player2;
			break;
		}
	}
	
	void Start () 
	{
		if(Application.loadedLevelName == "menu")
		{
			musicBut = GameObject.Find("MusicBut").GetComponent<UISprite>();
			soundBut = GameObject.Find("SoundBut").GetComponent<UISprite>();
		}
		
		// GetInt returns 0 for a key never saved, so on first launch music and sound count as on.
		// 0 means on and 1 means off, matching the values OnClick writes.
		if(PlayerPrefs.GetInt("music") == 0)
		{
			if(Application.loadedLevelName == "menu")
			{
				musicBut.spriteName = "ntrl_music";
				// Music starts only when the menu loads with music on. MusicPlayer persists across
				// loads, so it keeps playing into other scenes unless stopped.
				StartCoroutine(startMusic());
			}
		}
		else
		{
			if(Application.loadedLevelName == "menu")
			{
				musicBut.spriteName = "ntrl_music_off";
			}
		}
		
		if(PlayerPrefs.GetInt("sound") == 0)
		{
			if(Application.loadedLevelName == "menu")
			{
				soundBut.spriteName = "ntrl_sound";
			}			
		}
		else
		{
			if(Application.loadedLevelName == "menu")
			{
				soundBut.spriteName = "ntrl_sound_off";
			}
		}
	}
	
	/// <summary>
	/// Plays the menu intro after 0.1 s, then waits 2.5 s more. It starts the music only if it is
	/// not already playing, so returning to the menu does not restart a running track.
	/// </summary>
	IEnumerator startMusic() 
	{
		yield return new WaitForSeconds(0.1f);
		
		SoundPlay.instance.playMenuIntro();	
		yield return new WaitForSeconds(2.5f);	
		if(!MusicPlayer.Instance.audio.isPlaying)
		{
			MusicPlayer.Instance.Play();
		}
	}
	
	void Update()
	{
		// Escape, which Unity also raises for the Android back key, steps back one screen. Player2
		// placement scenes return to their player1 scene, and other placement scenes return to
		// time_mode. On "menu" the app quits.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			switch(Application.loadedLevelName)
			{
			case "menu":
				Application.Quit();
				break;
			case "player_mode":
				backStartExit.instance.loadScene("menu");
				break;
			case "info":
				backStartExit.instance.loadScene("menu");
				break;
			case "stats":
				backStartExit.instance.loadScene("menu");
				break;				
			case "time_mode":
				backStartExit.instance.loadScene("player_mode");
				break;
			case "ship_positions_cpu_antique":
				backStartExit.instance.loadScene("time_mode");
				break;
			case "ship_positions_player1_antique":
				backStartExit.instance.loadScene("time_mode");
				break;
			case "ship_positions_player2_antique":
				backStartExit.instance.loadScene("ship_positions_player1_antique");
				break;
			case "ship_positions_cpu_medieval":
				backStartExit.instance.loadScene("time_mode");
				break;
			case "ship_positions_player1_medieval":
				backStartExit.instance.loadScene("time_mode");
				break;
			case "ship_positions_player2_medieval":
				backStartExit.instance.loadScene("ship_positions_player1_medieval");
				break;
			case "ship_positions_cpu_modern":
				backStartExit.instance.loadScene("time_mode");
				break;
			case "ship_positions_player1_modern":
				backStartExit.instance.loadScene("time_mode");
				break;
			case "ship_positions_player2_modern":
				backStartExit.instance.loadScene("ship_positions_player1_modern");
				break;
			}
			// Logged on every Escape press, even in scenes such as "winlose" that have no case and
			// load nothing.
			AMAnalytics.EventManager.ButtonClick("Hardware Back");
		}
	}
	
	void OnClick() 
	{
		// Because this switches on the GameObject's name, the same component placed on each button
		// picks its action from that name.
		switch (name) 
		{
		case "BackButPosCPU":
			backStartExit.instance.loadScene("time_mode");
			AMAnalytics.EventManager.ButtonClick(name);
			break;
		case "MusicBut":	
			// Toggles between 0 (on) and 1 (off). For example, with music at 0, a click in the
			// menu stops MusicPlayer, shows the off sprite and stores 1. Outside "menu" nothing
			// changes, but Save and the analytics call still run.
			if (PlayerPrefs.GetInt("music") == 0)
			{			
				if(Application.loadedLevelName == "menu")
				{
					MusicPlayer.Instance.Stop();
					GetComponent<UISprite>().spriteName = "ntrl_music_off";
					PlayerPrefs.SetInt("music", 1);
				}
			}
			else
			{		
				if(Application.loadedLevelName == "menu")
				{
					MusicPlayer.Instance.Play();
					GetComponent<UISprite>().spriteName = "ntrl_music";
					PlayerPrefs.SetInt("music", 0);
				}					
			}					
			PlayerPrefs.Save();
			AMAnalytics.EventManager.ButtonClick(name);
			break;
	
		case "SoundBut":
			if (PlayerPrefs.GetInt("sound") == 0)
			{
				if(Application.loadedLevelName == "menu")
				{
					// Updates the static SoundPlay.sound flag at once, while the saved pref keeps
					// the choice for later sessions.
					SoundPlay.sound = false;
					GetComponent<UISprite>().spriteName = "ntrl_sound_off";
					PlayerPrefs.SetInt("sound", 1);
				}
			}
			else 
			{
				if(Application.loadedLevelName == "menu")
				{
					SoundPlay.sound = true;
					GetComponent<UISprite>().spriteName = "ntrl_sound";
					PlayerPrefs.SetInt("sound", 0);
				}
			}
			PlayerPrefs.Save();
			AMAnalytics.EventManager.ButtonClick(name);
			break;
			
		case "OptionsButMenu":
			backStartExit.instance.loadScene("stats");
			AMAnalytics.EventManager.ButtonClick(name); 
			break;
			
		case "InfoButMenu":
			backStartExit.instance.loadScene("info");
			AMAnalytics.EventManager.ButtonClick(name);
			break;
			
		case "PlayButMenu":
			backStartExit.instance.loadScene("player_mode");
			AMAnalytics.EventManager.ButtonClick(name);
			break;
			
		case "CPUBut":
			// The chosen mode is stored as "cpu" or "player" under "mode" and read back by the era
			// buttons below to pick the placement scene.
			PlayerPrefs.SetString("mode", "cpu");
			backStartExit.instance.loadScene("time_mode");
			AMAnalytics.EventManager.ButtonClick(name);
			break;
		
		case "2PlayersBut":
			PlayerPrefs.SetString("mode", "player");
			backStartExit.instance.loadScene("time_mode");
			AMAnalytics.EventManager.ButtonClick(name);
			break;
				
			
		case "BackButMode":
			backStartExit.instance.loadScene("menu");
			AMAnalytics.EventManager.ButtonClick(name);
			break;
			
		case "WinLoseBut":
			backStartExit.instance.loadScene("menu");
			AMAnalytics.EventManager.ButtonClick(name);
			break;
		
		case "BackButInfo":
			backStartExit.instance.loadScene("menu");
			AMAnalytics.EventManager.ButtonClick(name);
			break;
		
		case "BackButTimeMode":
			backStartExit.instance.loadScene("player_mode");
			AMAnalytics.EventManager.ButtonClick(name);
			break;
			
		case "AncientBut":
			// Ancient checks both values and loads nothing if "mode" holds neither, while Medieval
			// and Modern send any value other than "cpu" to the player1 scene.
			if(PlayerPrefs.GetString("mode") == "cpu")
			{
				backStartExit.instance.loadScene("ship_positions_cpu_antique");
			}
			else if(PlayerPrefs.GetString("mode") == "player")
			{
				backStartExit.instance.loadScene("ship_positions_player1_antique");
			}
			
			AMAnalytics.EventManager.ButtonClick(name);
			break;
			
		case "MedievalBut":			
			if(PlayerPrefs.GetString("mode") == "cpu")
			{
				backStartExit.instance.loadScene("ship_positions_cpu_medieval");
			}
			else
			{
				backStartExit.instance.loadScene("ship_positions_player1_medieval");
			}			
			AMAnalytics.EventManager.ButtonClick(name);
			break;
			
		case "ModernBut":			
			if(PlayerPrefs.GetString("mode") == "cpu")
			{
				backStartExit.instance.loadScene("ship_positions_cpu_modern");
			}
			else
			{
				backStartExit.instance.loadScene("ship_positions_player1_modern");
			}
			AMAnalytics.EventManager.ButtonClick(name);
			break;
		}
		// Runs after every case, including unmatched names, so each click on an object with this
		// component plays the click sound.
		SoundPlay.instance.playMenuClick();
	}
}
