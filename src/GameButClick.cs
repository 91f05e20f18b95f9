/*
 * Runs the in-game HUD of the battleship scenes. One component serves several HUD buttons, and
 * each instance picks its behaviour by its GameObject's name in OnClick and Update. Awake fills
 * the HUD labels with strings from Words to suit the loaded scene. Start restores the music and
 * sound button sprites from PlayerPrefs, where 0 means on and any other value means off, and in
 * two-player scenes it hides both grids behind the Player1But prompt. Pause state lives in the
 * static paused flag, and the pauseOpenClose coroutine acts on it by sliding the menu panel and
 * setting Time.timeScale and the sound volume.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Unity calls Awake, Start and Update on every instance, so the label and sprite setup below is
/// repeated once per object that carries this script. Sprite names are built from the era (ancient,
/// medieval or modern) plus the button state.
/// </summary>
public class GameButClick : MonoBehaviour {
    /// <summary>
    /// Static, so every instance and the coroutines they start read the same pause state. Start
    /// resets it because a static field keeps its value when a scene is loaded again.
    /// </summary>
    private static bool paused;
    /// <summary>
    /// The panel that pauseOpenClose slides in and out. It is looked up by name in Start, so it is
    /// unset until that instance's Start has run.
    /// </summary>
    private GameObject menuPanel;
    /// <summary>
    /// Moved to y -30 while paused and back to y 630 on resume. This class only repositions it.
    /// </summary>
    private GameObject defBlocker;
    private UILabel yourMove;
    private static Dictionary<string, int> cx, cy;
    // Use this for initialization

    void Awake() {
        // The scene name sets the era word in MapStyleLabel. It also decides whether the side
        // labels read enemy/your or player 2/player 1. A scene not listed here leaves every label
        // as it is.
        switch (Application.loadedLevelName) {
            case "game_scene_antique_cpu":
                GameObject.Find("BattleshipWarLabel").GetComponent<UILabel>().text = Words.battleship_war;
                GameObject.Find("MapStyleLabel").GetComponent<UILabel>().text = Words.ancient;
                GameObject.Find("EnemyLabel").GetComponent<UILabel>().text = Words.ships_enemy;
                GameObject.Find("PlayerLabel").GetComponent<UILabel>().text = Words.ships_your;
                GameObject.Find("YourMoveLabel").GetComponent<UILabel>().text = Words.your_move;
                GameObject.Find("MusicLabel").GetComponent<UILabel>().text = Words.music;
                GameObject.Find("SoundLabel").GetComponent<UILabel>().text = Words.sounds;
                GameObject.Find("MenuLabel").GetComponent<UILabel>().text = Words.exit;
                GameObject.Find("PauseLabel").GetComponent<UILabel>().text = Words.pause;
                break;
            case "game_scene_medieval_cpu":
                GameObject.Find("BattleshipWarLabel").GetComponent<UILabel>().text = Words.battleship_war;
                GameObject.Find("MapStyleLabel").GetComponent<UILabel>().text = Words.medieval;
                GameObject.Find("EnemyLabel").GetComponent<UILabel>().text = Words.ships_enemy;
                GameObject.Find("PlayerLabel").GetComponent<UILabel>().text = Words.ships_your;
                GameObject.Find("YourMoveLabel").GetComponent<UILabel>().text = Words.your_move;
                GameObject.Find("MusicLabel").GetComponent<UILabel>().text = Words.music;
                GameObject.Find("SoundLabel").GetComponent<UILabel>().text = Words.sounds;
                GameObject.Find("MenuLabel").GetComponent<UILabel>().text = Words.exit;
                GameObject.Find("PauseLabel").GetComponent<UILabel>().text = Words.pause;
                break;
            case "game_scene_modern_cpu":
                GameObject.Find("BattleshipWarLabel").GetComponent<UILabel>().text = Words.battleship_war;
                GameObject.Find("MapStyleLabel").GetComponent<UILabel>().text = Words.modern;
                GameObject.Find("EnemyLabel").GetComponent<UILabel>().text = Words.ships_enemy;
                GameObject.Find("PlayerLabel").GetComponent<UILabel>().text = Words.ships_your;
                GameObject.Find("YourMoveLabel").GetComponent<UILabel>().text = Words.your_move;
                GameObject.Find("MusicLabel").GetComponent<UILabel>().text = Words.music;
                GameObject.Find("SoundLabel").GetComponent<UILabel>().text = Words.sounds;
                GameObject.Find("MenuLabel").GetComponent<UILabel>().text = Words.exit;
                GameObject.Find("PauseLabel").GetComponent<UILabel>().text = Words.pause;
                break;
            // Two-player scenes label each grid by player and open with the turn label set to
            // player 1.
            case "game_scene_antique_2players":
                GameObject.Find("BattleshipWarLabel").GetComponent<UILabel>().text = Words.battleship_war;
                GameObject.Find("MapStyleLabel").GetComponent<UILabel>().text = Words.ancient;
                GameObject.Find("EnemyLabel").GetComponent<UILabel>().text = Words.ships_player2;
                GameObject.Find("PlayerLabel").GetComponent<UILabel>().text = Words.ships_player1;
                GameObject.Find("YourMoveLabel").GetComponent<UILabel>().text = Words.player1_move;
                GameObject.Find("MusicLabel").GetComponent<UILabel>().text = Words.music;
                GameObject.Find("SoundLabel").GetComponent<UILabel>().text = Words.sounds;
                GameObject.Find("MenuLabel").GetComponent<UILabel>().text = Words.exit;
                GameObject.Find("PauseLabel").GetComponent<UILabel>().text = Words.pause;
                break;
            case "game_scene_medieval_2players":
                GameObject.Find("BattleshipWarLabel").GetComponent<UILabel>().text = Words.battleship_war;
                GameObject.Find("MapStyleLabel").GetComponent<UILabel>().text = Words.medieval;
                GameObject.Find("EnemyLabel").GetComponent<UILabel>().text = Words.ships_player2;
                GameObject.Find("PlayerLabel").GetComponent<UILabel>().text = Words.ships_player1;
                GameObject.Find("YourMoveLabel").GetComponent<UILabel>().text = Words.player1_move;
                GameObject.Find("MusicLabel").GetComponent<UILabel>().text = Words.music;
                GameObject.Find("SoundLabel").GetComponent<UILabel>().text = Words.sounds;
                GameObject.Find("MenuLabel").GetComponent<UILabel>().text = Words.exit;
                GameObject.Find("PauseLabel").GetComponent<UILabel>().text = Words.pause;
                break;
            case "game_scene_modern_2players":
                GameObject.Find("BattleshipWarLabel").GetComponent<UILabel>().text = Words.battleship_war;
                GameObject.Find("MapStyleLabel").GetComponent<UILabel>().text = Words.modern;
                GameObject.Find("EnemyLabel").GetComponent<UILabel>().text = Words.ships_player2;
                GameObject.Find("PlayerLabel").GetComponent<UILabel>().text = Words.ships_player1;
                GameObject.Find("YourMoveLabel").GetComponent<UILabel>().text = Words.player1_move;
                GameObject.Find("MusicLabel").GetComponent<UILabel>().text = Words.music;
                GameObject.Find("SoundLabel").GetComponent<UILabel>().text = Words.sounds;
                GameObject.Find("MenuLabel").GetComponent<UILabel>().text = Words.exit;
                GameObject.Find("PauseLabel").GetComponent<UILabel>().text = Words.pause;
                break;
        }
    }
    void Start() {
        // Clears any pause carried over in the static flag. Time.timeScale is not changed here.
        paused = false;
        menuPanel = GameObject.Find("MenuPanel");
        defBlocker = GameObject.Find("DefBlocker");
        // The music preference is inverted: 0 means on, and so does a key that was never set,
        // since GetInt then returns 0. Any other value means off. This matches the toggle in
        // OnClick.
        if (PlayerPrefs.GetInt("music") != 0) {
            if (Application.loadedLevelName == "game_scene_antique_cpu" || Application.loadedLevelName == "game_scene_antique_2players") {
                GameObject.Find("MusicBut").GetComponent<UISprite>().spriteName = "ancient_b_music_off";
            } else if (Application.loadedLevelName == "game_scene_medieval_cpu" || Application.loadedLevelName == "game_scene_medieval_2players") {
                GameObject.Find("MusicBut").GetComponent<UISprite>().spriteName = "medieval_b_music_off";
            } else if (Application.loadedLevelName == "game_scene_modern_cpu" || Application.loadedLevelName == "game_scene_modern_2players") {
                GameObject.Find("MusicBut").GetComponent<UISprite>().spriteName = "modern_b_music_off";
            }
            // Music is started or stopped here as well, so playback follows the saved setting as
            // soon as a game scene opens.
            MusicPlay.instance.Stop();
        } else {
            if (Application.loadedLevelName == "game_scene_antique_cpu" || Application.loadedLevelName == "game_scene_antique_2players") {
                GameObject.Find("MusicBut").GetComponent<UISprite>().spriteName = "ancient_b_music";
            } else if (Application.loadedLevelName == "game_scene_medieval_cpu" || Application.loadedLevelName == "game_scene_medieval_2players") {
                GameObject.Find("MusicBut").GetComponent<UISprite>().spriteName = "medieval_b_music";
            } else if (Application.loadedLevelName == "game_scene_modern_cpu" || Application.loadedLevelName == "game_scene_modern_2players") {
                GameObject.Find("MusicBut").GetComponent<UISprite>().spriteName = "modern_b_music";
            }
            MusicPlay.instance.Play();
        }
        // Sound uses the same inverted rule, but only the sprite is set here. SoundPlay.sound is
        // changed only by the SoundBut click.
        if (PlayerPrefs.GetInt("sound") != 0) {
            if (Application.loadedLevelName == "game_scene_antique_cpu" || Application.loadedLevelName == "game_scene_antique_2players") {
                GameObject.Find("SoundBut").GetComponent<UISprite>().spriteName = "ancient_b_sound_off";
            } else if (Application.loadedLevelName == "game_scene_medieval_cpu" || Application.loadedLevelName == "game_scene_medieval_2players") {
                GameObject.Find("SoundBut").GetComponent<UISprite>().spriteName = "medieval_b_sound_off";
            } else if (Application.loadedLevelName == "game_scene_modern_cpu" || Application.loadedLevelName == "game_scene_modern_2players") {
                GameObject.Find("SoundBut").GetComponent<UISprite>().spriteName = "modern_b_sound_off";
            }
        } else {
            if (Application.loadedLevelName == "game_scene_antique_cpu" || Application.loadedLevelName == "game_scene_antique_2players") {
                GameObject.Find("SoundBut").GetComponent<UISprite>().spriteName = "ancient_b_sound";
            } else if (Application.loadedLevelName == "game_scene_medieval_cpu" || Application.loadedLevelName == "game_scene_medieval_2players") {
                GameObject.Find("SoundBut").GetComponent<UISprite>().spriteName = "medieval_b_sound";
            } else if (Application.loadedLevelName == "game_scene_modern_cpu" || Application.loadedLevelName == "game_scene_modern_2players") {
                GameObject.Find("SoundBut").GetComponent<UISprite>().spriteName = "modern_b_sound";
            }
        }

        // In two-player scenes both grids are parked at y 900 and only Player1But is shown, at y
        // -28. A player must press it before any grid appears. Player2But also starts parked at y
        // 900.
        if (Application.loadedLevelName == "game_scene_antique_2players" || Application.loadedLevelName == "game_scene_medieval_2players" || Application.loadedLevelName == "game_scene_modern_2players") {
            GameObject.Find("PanelGridPlayer1").transform.localPosition = new Vector3(36.8f, 900, 0);
            GameObject.Find("PanelGridPlayer2").transform.localPosition = new Vector3(36.8f, 900, 0);
            GameObject.Find("Player1But").transform.localPosition = new Vector3(36.8f, -28, 0);
            GameObject.Find("Player2But").transform.localPosition = new Vector3(36.8f, 900, 0);
        }

    }
    /// <summary>
    /// Escape, which Unity also reports for Android's back key, toggles pause the same way a click
    /// on PauseBut does.
    /// </summary>
    void Update() {
        // Only the PauseBut instance reacts. Otherwise every instance would flip the shared flag
        // in the same frame.
        if (name == "PauseBut" && Input.GetKeyDown(KeyCode.Escape)) {
            if (paused) {
                paused = false;
                // The play/pause sprite is swapped only in the three CPU scenes. In two-player
                // scenes the flag and the panel still change, but the sprite stays the same.
                if (Application.loadedLevelName == "game_scene_antique_cpu") {
                    GetComponent<UISprite>().spriteName = "ancient_b_pause";
                } else if (Application.loadedLevelName == "game_scene_medieval_cpu") {
                    GetComponent<UISprite>().spriteName = "medieval_b_pause";
                } else if (Application.loadedLevelName == "game_scene_modern_cpu") {
                    GetComponent<UISprite>().spriteName = "modern_b_pause";
                }
                defBlocker.transform.localPosition = new Vector3(30, 630, 0);
                // paused is already false when the close coroutine starts. That is what lets a
                // still-waiting open coroutine see the resume and quit.
                StartCoroutine(pauseOpenClose(false));
            } else {
                // The pause branch moves the blocker before setting the flag. The flag is set
                // before the coroutine starts, because the coroutine reads it after its wait.
                defBlocker.transform.localPosition = new Vector3(30, -30, 0);
                paused = true;
                if (Application.loadedLevelName == "game_scene_antique_cpu") {
                    GetComponent<UISprite>().spriteName = "ancient_b_play";
                } else if (Application.loadedLevelName == "game_scene_medieval_cpu") {
                    GetComponent<UISprite>().spriteName = "medieval_b_play";
                } else if (Application.loadedLevelName == "game_scene_modern_cpu") {
                    GetComponent<UISprite>().spriteName = "modern_b_play";
                }
                StartCoroutine(pauseOpenClose(true));
            }
            AMAnalytics.EventManager.ButtonClick("Hardware Back (Pause)");
        }
    }
    /// <summary>
    /// Each case acts first and then logs the button's name through AMAnalytics.
    /// </summary>
    void OnClick() {
        switch (name) {
            // This is the same toggle as the Escape path in Update. paused must be flipped before
            // pauseOpenClose starts, because the open branch checks it after its 0.1 s wait.
            case "PauseBut":
                if (paused) {
                    defBlocker.transform.localPosition = new Vector3(30, 630, 0);
                    paused = false;
                    if (Application.loadedLevelName == "game_scene_antique_cpu") {
                        GetComponent<UISprite>().spriteName = "ancient_b_pause";
                    } else if (Application.loadedLevelName == "game_scene_medieval_cpu") {
                        GetComponent<UISprite>().spriteName = "medieval_b_pause";
                    } else if (Application.loadedLevelName == "game_scene_modern_cpu") {
                        GetComponent<UISprite>().spriteName = "modern_b_pause";
                    }
                    StartCoroutine(pauseOpenClose(false));
                } else {
                    defBlocker.transform.localPosition = new Vector3(30, -30, 0);
                    paused = true;
                    if (Application.loadedLevelName == "game_scene_antique_cpu") {
                        GetComponent<UISprite>().spriteName = "ancient_b_play";
                    } else if (Application.loadedLevelName == "game_scene_medieval_cpu") {
                        GetComponent<UISprite>().spriteName = "medieval_b_play";
                    } else if (Application.loadedLevelName == "game_scene_modern_cpu") {
                        GetComponent<UISprite>().spriteName = "modern_b_play";
                    }
                    StartCoroutine(pauseOpenClose(true));
                }
                AMAnalytics.EventManager.ButtonClick(name);
                break;
            case "MenuBut":
                // Pausing sets Time.timeScale to 0, and Unity keeps that value across scene loads.
                // Restoring it before loading stops the menu scene from starting frozen.
                Time.timeScale = 1;
                backStartExit.instance.loadScene("menu");
                AMAnalytics.EventManager.ButtonClick(name);
                break;
            case "SoundBut":
                // Toggle: 0 (on) becomes 1 (off), and any other value becomes 0. SoundPlay.sound
                // is kept in step with the stored value.
                if (PlayerPrefs.GetInt("sound") == 0) {
                    PlayerPrefs.SetInt("sound", 1);
                    if (Application.loadedLevelName == "game_scene_antique_cpu" || Application.loadedLevelName == "game_scene_antique_2players") {
                        GetComponent<UISprite>().spriteName = "ancient_b_sound_off";
                    } else if (Application.loadedLevelName == "game_scene_medieval_cpu" || Application.loadedLevelName == "game_scene_medieval_2players") {
                        GetComponent<UISprite>().spriteName = "medieval_b_sound_off";
                    } else if (Application.loadedLevelName == "game_scene_modern_cpu" || Application.loadedLevelName == "game_scene_modern_2players") {
                        GetComponent<UISprite>().spriteName = "modern_b_sound_off";
                    }
                    SoundPlay.sound = false;
                } else {
                    PlayerPrefs.SetInt("sound", 0);
                    if (Application.loadedLevelName == "game_scene_antique_cpu" || Application.loadedLevelName == "game_scene_antique_2players") {
                        GetComponent<UISprite>().spriteName = "ancient_b_sound";
                    } else if (Application.loadedLevelName == "game_scene_medieval_cpu" || Application.loadedLevelName == "game_scene_medieval_2players") {
                        GetComponent<UISprite>().spriteName = "medieval_b_sound";
                    } else if (Application.loadedLevelName == "game_scene_modern_cpu" || Application.loadedLevelName == "game_scene_modern_2players") {
                        GetComponent<UISprite>().spriteName = "modern_b_sound";
                    }
                    SoundPlay.sound = true;
                    // The bell plays only when sound is switched on, right after the flag is set
                    // to allow it.
                    SoundPlay.instance.playBell();
                }
                // Save writes the preference out at once instead of waiting for a normal quit.
                PlayerPrefs.Save();
                AMAnalytics.EventManager.ButtonClick(name);
                break;
            case "MusicBut":
                // Same inverted toggle as sound. Here the music player is stopped or started
                // straight away.
                if (PlayerPrefs.GetInt("music") == 0) {
                    PlayerPrefs.SetInt("music", 1);
                    if (Application.loadedLevelName == "game_scene_antique_cpu" || Application.loadedLevelName == "game_scene_antique_2players") {
                        GetComponent<UISprite>().spriteName = "ancient_b_music_off";
                    } else if (Application.loadedLevelName == "game_scene_medieval_cpu" || Application.loadedLevelName == "game_scene_medieval_2players") {
                        GetComponent<UISprite>().spriteName = "medieval_b_music_off";
                    } else if (Application.loadedLevelName == "game_scene_modern_cpu" || Application.loadedLevelName == "game_scene_modern_2players") {
                        GetComponent<UISprite>().spriteName = "modern_b_music_off";
                    }
                    MusicPlay.instance.Stop();
                } else {
                    PlayerPrefs.SetInt("music", 0);
                    if (Application.loadedLevelName == "game_scene_antique_cpu" || Application.loadedLevelName == "game_scene_antique_2players") {
                        GetComponent<UISprite>().spriteName = "ancient_b_music";
                    } else if (Application.loadedLevelName == "game_scene_medieval_cpu" || Application.loadedLevelName == "game_scene_medieval_2players") {
                        GetComponent<UISprite>().spriteName = "medieval_b_music";
                    } else if (Application.loadedLevelName == "game_scene_modern_cpu" || Application.loadedLevelName == "game_scene_modern_2players") {
                        GetComponent<UISprite>().spriteName = "modern_b_music";
                    }
                    MusicPlay.instance.Play();
                }
                PlayerPrefs.Save();
                AMAnalytics.EventManager.ButtonClick(name);
                break;
            case "Player1But":
                // Shows player 1's grid in the y -28 slot this button held and parks both prompt
                // buttons at y 900.
                GameObject.Find("PanelGridPlayer1").transform.localPosition = new Vector3(36.8f, -28, 0);
                transform.localPosition = new Vector3(36.8f, 900, 0);
                GameObject.Find("Player2But").transform.localPosition = new Vector3(36.8f, 900, 0);
                AMAnalytics.EventManager.ButtonClick(name);
                break;
            case "Player2But":
                // Mirrors Player1But for the second grid. Both prompt buttons end up parked again.
                GameObject.Find("PanelGridPlayer2").transform.localPosition = new Vector3(36.8f, -28, 0);
                GameObject.Find("Player1But").transform.localPosition = new Vector3(36.8f, 900, 0);
                transform.localPosition = new Vector3(36.8f, 900, 0);
                AMAnalytics.EventManager.ButtonClick(name);
                break;
        }
    }
    /// <summary>
    /// With open true, slides menuPanel to y 50 over 0.1 s, then freezes time and silences sound.
    /// With open false, restores time and sound and slides the panel to y 800 over 0.3 s.
    /// </summary>
    IEnumerator pauseOpenClose(bool open) {
        float delay1 = 0.1f, delay2 = 0.3f;
        // Cancelling first stops a half-finished slide in the other direction from fighting the
        // new one when pause is toggled quickly.
        LeanTween.cancel(menuPanel.gameObject);
        if (open) {
            LeanTween.moveLocalY(menuPanel.gameObject, 50, delay1).setEase(LeanTweenType.easeOutSine);
            // Time is frozen only after the 0.1 s slide has had time to play. WaitForSeconds
            // counts scaled time, which still runs at normal speed at this point.
            yield return new WaitForSeconds(delay1);
            // A resume during that wait has already restored time, and the game must stay running.
            if (!paused) yield break;
            // Trace: a pause at t=0 starts this branch. A resume at t=0.05 sets paused to false,
            // cancels the slide and runs the close branch. At t=0.1 this branch wakes, the check
            // above exits, and timeScale stays 1.
            Time.timeScale = 0;
            // Sound effects are paused and muted along with time. The close branch resumes them at
            // volume 0.5.
            SoundPlay.instance.audio.Pause();
            SoundPlay.instance.audio.volume = 0;
        } else {
            // Time is restored before the wait below, since WaitForSeconds would never finish at
            // timeScale 0 and this coroutine would hang.
            Time.timeScale = 1;
            LeanTween.moveLocalY(menuPanel.gameObject, 800, delay2).setEase(LeanTweenType.easeInSine);
            SoundPlay.instance.audio.Play();
            SoundPlay.instance.audio.volume = 0.5f;
            // The wait only keeps the coroutine alive for the 0.3 s slide; nothing runs after it.
            yield return new WaitForSeconds(delay2);
        }
    }
}
