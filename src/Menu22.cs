/*
 * Drives a menu scene drawn entirely with Unity's immediate-mode GUI. It has a main screen with
 * quit, level-select and two link buttons plus music and sound toggles, and a level panel with ten
 * level buttons, a play button and a back button. Start reduces the MusicOn and SoundOn preference
 * strings to exactly "True" or "False", and Update and OnGUI read them every frame to set the
 * listener volume, gate click sounds and choose toggle art. OnGUI works as a state machine over
 * private bools: menu_bool and Buttons_False show the main screen, level_bool shows the panel, and
 * the levelN_bool and levelN_hov pairs record which level is chosen and highlighted. A chosen
 * level is started by loading the build scene whose index equals its number, and only after its
 * levelN_unlock_bool key reads "true".
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class Menu22 : MonoBehaviour {

	Texture2D mainMenuBtnBG;
	Texture missionBtn;
	Texture helpBtn;
	Texture helpText;
	Texture startBtn;
	Texture instructionBG;
	Texture backText;
	Texture musicOnText;
	Texture musicOffText;
	
	Texture texShare;
	Texture texApp;
	Texture texSoundOn;
	Texture texSoundOff;
	Texture texTitle;
	Texture texBG;
	/// <summary>
	/// Full-screen background drawn under the main menu and under the level panel whenever no load
	/// is in progress.
	/// </summary>
	public Texture mainscreen_bg;
	public Texture locked;
	public Texture texQuit;
	Texture sett;
	public Texture SettingBG;
	public Texture level_bg;
	/// <summary>
	/// True while the level panel is shown. It also keeps the settings block in OnGUI from forcing
	/// Time.timeScale to 0.
	/// </summary>
	bool level_bool;
	/// <summary>
	/// levelN_bool records the chosen level and decides which play-button branch runs. Every level
	/// button clears all ten and sets its own, so after any click at most one is true.
	/// </summary>
	bool level1_bool;
	/// <summary>
	/// Highlight flags. When both levelN_bool and levelN_hov are true, OnGUI draws that level's
	/// highlighted style, 32 through 41, over its cell instead of the normal button.
	/// </summary>
	bool level1_hov;
	bool level2_hov;
	bool level3_hov;
	bool level4_hov;
	bool level5_hov;
	bool level6_hov;
	bool level7_hov;
	bool level8_hov;
	bool level9_hov;
	bool level10_hov;
	/// <summary>
	/// Set just before a level scene is loaded. While true, the loading texture replaces the
	/// background and the level panel is not drawn.
	/// </summary>
	bool loading_bool;
	float loadingcount;
	public Texture loading_tex;
	public Texture loading2_tex;
	float menu_button;
	float level1_botton;
	float level2_botton;
	float level1_play;
	float level2_play;
	float moveRDia;
	bool level2_bool;
	bool level3_bool;
	bool level4_bool;
	bool level5_bool;
	bool level6_bool;
	bool level7_bool;
	bool level8_bool;
	bool level9_bool;
	bool level10_bool;

	public static bool level1_select_bool;
	public static bool level2_select_bool;
	Texture Close_Btn;
	public Texture HelpImage;
	public Texture menuBG;
	public Texture title;
	/// <summary>
	/// Starts true so the first frame shows the main menu art. The level-select button clears it
	/// and the panel's back button sets it again.
	/// </summary>
	bool menu_bool = true;
	public Texture title1;
	public Texture Logo_text;
	/// <summary>
	/// While this and level_bool are both false, OnGUI pauses time and draws the music and sound
	/// toggles.
	/// </summary>
	bool SettingBool;
	/// <summary>
	/// When true, OnGUI draws the quit artwork and the four main buttons. The level-select button
	/// clears it, and the back button and Button_true set it again.
	/// </summary>
	bool Buttons_False = true;
	/// <summary>
	/// While true, the help image covers the screen until any key or mouse button is pressed.
	/// </summary>
	bool HelpTextureBool;
	Texture texTryMe;
	public AudioClip buttonClick;
	/// <summary>
	/// Static, so it is shared by every instance. While true, OnGUI skips the main menu art, the
	/// main buttons and the settings toggles.
	/// </summary>
	public static bool isQuit;
	public GUISkin mySkin;
	/// <summary>
	/// Screen size is read once, when the component is created, and every GUI rect is a fraction of
	/// it, so later size changes are not reflected. Example: at 1920x1080, SW * 0.25f is 480
	/// pixels.
	/// </summary>
	float SW = Screen.width, SH = Screen.height;
	/// <summary>
	/// A square whose side is 25.6% of the screen height, placed in the bottom-left corner. At a
	/// height of 1080 its side is 276.48 and its top edge is at 803.52.
	/// </summary>
	Rect rectTryMe = new Rect(0, Screen.height - Screen.height*0.256f, Screen.height * 0.256f, Screen.height * 0.256f);
	bool istexTryMe = true ;
	public GameObject Music;

	public AudioClip music1, music2;

	/// <summary>
	/// One-shot guards for the timed music cues in Update. Each cue clears its own flag, and the
	/// flags of earlier cues, so each cue plays at most once per scene load.
	/// </summary>
	bool music1_bol = true;
	bool music2_bol = true;
	bool music3_bol = true;

	int seconds, seconds1;
	/// <summary>
	/// Countdown in seconds that schedules the music cues. It starts at 70 and falls by the scaled
	/// frame time.
	/// </summary>
	float time = 70, time1;


	// Use this for initialization
	void Start () {

		// Any value other than "False", including a key that was never saved, is rewritten as
		// "True". After this, every later comparison sees only those two spellings.
		if (PlayerPrefs.GetString ("MusicOn") == "False") {
			PlayerPrefs.SetString("MusicOn","False");
			PlayerPrefs.Save();
		} else {
			PlayerPrefs.SetString("MusicOn","True");
			PlayerPrefs.Save();
		}
		
		// Same normalisation for the click-sound setting, saved immediately.
		if (PlayerPrefs.GetString ("SoundOn") == "False") {
			PlayerPrefs.SetString("SoundOn","False");
			PlayerPrefs.Save();
		} else {
			PlayerPrefs.SetString("SoundOn","True");
			PlayerPrefs.Save();
		}

		// Clears every highlight so that no level cell appears selected when the scene opens.
		level1_hov = false;
		level2_hov = false;
		level3_hov = false;
		level4_hov = false;
		level5_hov = false;
		level6_hov = false;
		level7_hov = false;
		level8_hov = false;
		level9_hov = false;
		level10_hov = false;
		// Ensures the background, not the loading texture, is drawn on the first GUI pass.
		loading_bool = false;
		PlayerPrefs.SetString("showoption","true");
	
	}

	// Update is called once per frame
	void Update () {

		// Time.deltaTime is scaled time. This countdown therefore freezes while OnGUI holds
		// Time.timeScale at 0 on the main menu, and it moves again once the level panel sets the
		// scale back to 1.
		time -= Time.deltaTime;
		// The cast truncates toward zero. For example, 69.4 gives 69, and anything between -1 and
		// 1 gives 0.
		seconds = (int)(time / 1);

		// Matches on the first frame the whole-second value reads 69, which is normally the first
		// frame after the scene starts. A volume scale of 5 is passed to PlayOneShot.
		if (PlayerPrefs.GetString("MusicOn") == "True" && music1_bol && seconds == 69) {
			music1_bol = false;
			GetComponent<AudioSource>().PlayOneShot(music1, 5);
		}

		// With 50 seconds left, the second clip plays once. Clearing music1_bol here as well keeps
		// the first cue from matching again.
		if (PlayerPrefs.GetString("MusicOn") == "True" && music2_bol && seconds == 50) {
			music1_bol = false;
			music2_bol = false;
			GetComponent<AudioSource>().PlayOneShot(music2, 5);
		}

		// With 30 seconds left, the second clip plays again under its own flag. Once the count
		// drops below 30, no cue can match, so no further music is started.
		if (PlayerPrefs.GetString("MusicOn") == "True" && music3_bol && seconds == 30) {
			music3_bol = false;
			music1_bol = false;
			music2_bol = false;
			GetComponent<AudioSource>().PlayOneShot(music2, 5);
		}

				// AudioListener.volume is global. Turning music off here also silences the button
				// clicks that SoundOn allows.
				if (PlayerPrefs.GetString ("MusicOn") == "True")
						AudioListener.volume = 1.0f;
				if (PlayerPrefs.GetString ("MusicOn") == "False")
						AudioListener.volume = 0;
				if (PlayerPrefs.GetString ("SoundOn") == "True") {

				}
				if (PlayerPrefs.GetString ("SoundOn") == "False") {

				}
	}

	/// <summary>
	/// Unity calls this for each GUI event, possibly several times a frame. The drawing and button
	/// tests repeat on every pass, and state changes happen only on the pass where a button reports
	/// a click.
	/// </summary>
	void OnGUI()
	{

		// The loading texture and the main background are mutually exclusive, chosen by
		// loading_bool.
		if (loading_bool)
						GUI.DrawTexture (new Rect (SW * 0, SH * 0, SW * 1, SH * 1), loading_tex);

		if (!loading_bool)
						GUI.DrawTexture (new Rect (SW * 0, SH * 0, SW * 1, SH * 1), mainscreen_bg);

		// Lavel selection

		if (level_bool && !loading_bool) {

			// Held at 1 on every pass while the panel is open, which undoes the pause the main
			// menu applies.
			Time.timeScale = 1;

			// While no level is chosen, the play button starts scene 1. Unlike the level 1 play
			// button, this path does not set loading_bool.
			if (!level1_bool && !level2_bool && !level3_bool && !level4_bool && !level5_bool && !level6_bool && !level7_bool && !level8_bool && !level9_bool && !level10_bool) {
				if (GUI.Button (new Rect (SW * 0.725f, SH * 0.8f, SW * 0.25f, SH * 0.12f), "", mySkin.customStyles [14])) {
		
					// Load only starts the device activity indicator. LoadLevel runs immediately
					// after it without waiting for the coroutine.
					StartCoroutine (Load ());
		
					// Application.LoadLevel takes a build index, so this is the scene at position
					// 1 in the build settings.
					Application.LoadLevel (1);
					if (PlayerPrefs.GetString ("SoundOn") == "True")
						GetComponent<AudioSource> ().PlayOneShot (buttonClick, 2);
			
				}
			}
			// Back button: resets every selection and highlight and returns to the main menu.
			// Because level_bool becomes false, the settings block later in this same pass sets
			// timeScale to 0.
			if (GUI.Button (new Rect (SW * 0.01f, SH * 0.8f, SW * 0.25f, SH * 0.12f), "", mySkin.customStyles [15])) {

				Time.timeScale = 1;
				level1_hov = false;
				level2_hov = false;
				level3_hov = false;
				level4_hov = false;
				level5_hov = false;
				level6_hov = false;
				level7_hov = false;
				level8_hov = false;
				level9_hov = false;
				level10_hov = false;
				Buttons_False = true;
				menu_bool = true;
				level_bool = false;
				level1_bool = false;
				level2_bool = false;
				level3_bool = false;
				level4_bool = false;
				level5_bool = false;
				level6_bool = false;
				level7_bool = false;
				level8_bool = false;
				level9_bool = false;
				level10_bool = false;

			}

			// Level 1 has no unlock check, so its play button always starts scene 1, shows the
			// loading texture and starts the indicator.
			if (level1_bool) {

				if (GUI.Button (new Rect (SW * 0.725f, SH * 0.8f, SW * 0.25f, SH * 0.12f), "", mySkin.customStyles [14])) {
		
					loading_bool = true;

					StartCoroutine (Load ());
		
					Application.LoadLevel (1);
		
					if (PlayerPrefs.GetString ("SoundOn") == "True")
						GetComponent<AudioSource> ().PlayOneShot (buttonClick, 2);
			
				}

			}

			if (level2_bool) {

				// The unlock check compares against lowercase "true", unlike the "True" used by
				// the sound settings. Any other value, or a missing key, is treated as locked.
				if (PlayerPrefs.GetString ("level2_unlock_bool") == "true") {

					// This path sets loading_bool and loads scene 2 but does not start Load, so no
					// activity indicator is shown.
					if (GUI.Button (new Rect (SW * 0.725f, SH * 0.8f, SW * 0.25f, SH * 0.12f), "", mySkin.customStyles [14])) {
			
						loading_bool = true;

						Application.LoadLevel (2);
			
						if (PlayerPrefs.GetString ("SoundOn") == "True")
							GetComponent<AudioSource> ().PlayOneShot (buttonClick, 2);
				
					}

				} else {
			
					// When the level is locked, the play button is still drawn in the same place
					// with the same style, but a click changes nothing.
					if (GUI.Button (new Rect (SW * 0.725f, SH * 0.8f, SW * 0.25f, SH * 0.12f), "", mySkin.customStyles [14])) {
			
						// Level Unlock Done noting
			
					}

				}
			
			}

			// Levels 3 to 10 repeat the level 2 pattern. Each reads its own unlock key and loads
			// the build scene whose index equals the level number.
			if (level3_bool) {

				if (PlayerPrefs.GetString ("level3_unlock_bool") == "true") {

					if (GUI.Button (new Rect (SW * 0.725f, SH * 0.8f, SW * 0.25f, SH * 0.12f), "", mySkin.customStyles [14])) {
			
						loading_bool = true;

						Application.LoadLevel (3);
			
						if (PlayerPrefs.GetString ("SoundOn") == "True")
							GetComponent<AudioSource> ().PlayOneShot (buttonClick, 2);
				
					}

				} else {
			
					if (GUI.Button (new Rect (SW * 0.725f, SH * 0.8f, SW * 0.25f, SH * 0.12f), "", mySkin.customStyles [14])) {
			
						// Level Unlock Done noting
			
					}

				}
			
			}

			if (level4_bool) {

				if (PlayerPrefs.GetString ("level4_unlock_bool") == "true") {

					if (GUI.Button (new Rect (SW * 0.725f, SH * 0.8f, SW * 0.25f, SH * 0.12f), "", mySkin.customStyles [14])) {
			
						loading_bool = true;

						Application.LoadLevel (4);
			
						if (PlayerPrefs.GetString ("SoundOn") == "True")
							GetComponent<AudioSource> ().PlayOneShot (buttonClick, 2);
				
					}

				} else {
			
					if (GUI.Button (new Rect (SW * 0.725f, SH * 0.8f, SW * 0.25f, SH * 0.12f), "", mySkin.customStyles [14])) {
			
						// Level Unlock Done noting
			
					}

				}
			
			}

			if (level5_bool) {

				if (PlayerPrefs.GetString ("level5_unlock_bool") == "true") {

					if (GUI.Button (new Rect (SW * 0.725f, SH * 0.8f, SW * 0.25f, SH * 0.12f), "", mySkin.customStyles [14])) {
			
						loading_bool = true;

						Application.LoadLevel (5);
			
						if (PlayerPrefs.GetString ("SoundOn") == "True")
							GetComponent<AudioSource> ().PlayOneShot (buttonClick, 2);
				
					}

				} else {
			
					if (GUI.Button (new Rect (SW * 0.725f, SH * 0.8f, SW * 0.25f, SH * 0.12f), "", mySkin.customStyles [14])) {
			
						// Level Unlock Done noting
			
					}

				}
			
			}

			if (level6_bool) {

				if (PlayerPrefs.GetString ("level6_unlock_bool") == "true") {

					if (GUI.Button (new Rect (SW * 0.725f, SH * 0.8f, SW * 0.25f, SH * 0.12f), "", mySkin.customStyles [14])) {
			
						loading_bool = true;

						Application.LoadLevel (6);
			
						if (PlayerPrefs.GetString ("SoundOn") == "True")
							GetComponent<AudioSource> ().PlayOneShot (buttonClick, 2);
				
					}

				} else {
			
					if (GUI.Button (new Rect (SW * 0.725f, SH * 0.8f, SW * 0.25f, SH * 0.12f), "", mySkin.customStyles [14])) {
			
						// Level Unlock Done noting
			
					}

				}
			
			}

			if (level7_bool) {

				if (PlayerPrefs.GetString ("level7_unlock_bool") == "true") {

					if (GUI.Button (new Rect (SW * 0.725f, SH * 0.8f, SW * 0.25f, SH * 0.12f), "", mySkin.customStyles [14])) {
			
						loading_bool = true;

						Application.LoadLevel (7);
			
						if (PlayerPrefs.GetString ("SoundOn") == "True")
							GetComponent<AudioSource> ().PlayOneShot (buttonClick, 2);
				
					}

				} else {
			
					if (GUI.Button (new Rect (SW * 0.725f, SH * 0.8f, SW * 0.25f, SH * 0.12f), "", mySkin.customStyles [14])) {
			
						// Level Unlock Done noting
			
					}
			
				}

			}

			if (level8_bool) {

				if (PlayerPrefs.GetString ("level8_unlock_bool") == "true") {

					if (GUI.Button (new Rect (SW * 0.725f, SH * 0.8f, SW * 0.25f, SH * 0.12f), "", mySkin.customStyles [14])) {
			
						loading_bool = true;

						Application.LoadLevel (8);
			
						if (PlayerPrefs.GetString ("SoundOn") == "True")
							GetComponent<AudioSource> ().PlayOneShot (buttonClick, 2);
				
					}

				} else {
			
					if (GUI.Button (new Rect (SW * 0.725f, SH * 0.8f, SW * 0.25f, SH * 0.12f), "", mySkin.customStyles [14])) {
			
						// Level Unlock Done noting
			
					}
			
				}

			}

			if (level9_bool) {

				if (PlayerPrefs.GetString ("level9_unlock_bool") == "true") {
		
					if (GUI.Button (new Rect (SW * 0.725f, SH * 0.8f, SW * 0.25f, SH * 0.12f), "", mySkin.customStyles [14])) {
				
						loading_bool = true;

						Application.LoadLevel (9);
				
						if (PlayerPrefs.GetString ("SoundOn") == "True")
							GetComponent<AudioSource> ().PlayOneShot (buttonClick, 2);
					
					}
				

				} else {
				
					if (GUI.Button (new Rect (SW * 0.725f, SH * 0.8f, SW * 0.25f, SH * 0.12f), "", mySkin.customStyles [14])) {
				
						// Level Unlock Done noting
				
					}

				}
			
			}

			if (level10_bool) {

				if (PlayerPrefs.GetString ("level10_unlock_bool") == "true") {

					if (GUI.Button (new Rect (SW * 0.725f, SH * 0.8f, SW * 0.25f, SH * 0.12f), "", mySkin.customStyles [14])) {
			
						loading_bool = true;

						Application.LoadLevel (10);
			
						if (PlayerPrefs.GetString ("SoundOn") == "True")
							GetComponent<AudioSource> ().PlayOneShot (buttonClick, 2);
				
					}

				} else {
			
					if (GUI.Button (new Rect (SW * 0.725f, SH * 0.8f, SW * 0.25f, SH * 0.12f), "", mySkin.customStyles [14])) {
			
						// Level Unlock Done noting
			
					}

				}
			
			}

			//**************** level round botton *************************

			if (!level1_hov) {
				// Level 1's normal button is shown only while it is not highlighted. Clicking it
				// makes level 1 the only chosen and highlighted level, so from the next pass the
				// style 32 version below replaces it.
				if (GUI.Button (new Rect (SW * 0.07f, SH * 0.2f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [16])) {
		
					Time.timeScale = 1;
					level1_bool = true;
					level2_bool = false;
					level3_bool = false;
					level4_bool = false;
					level5_bool = false;
					level6_bool = false;
					level7_bool = false;
					level8_bool = false;
					level9_bool = false;
					level10_bool = false;
		 
					level1_hov = true;
					level2_hov = false;
					level3_hov = false;
					level4_hov = false;
					level5_hov = false;
					level6_hov = false;
					level7_hov = false;
					level8_hov = false;
					level9_hov = false;
					level10_hov = false;
		
				}
			}
			// The highlighted cell uses the same rect as the normal button, and clicking it does
			// nothing. The level stays chosen until another level is picked or back is pressed.
			if (level1_bool && level1_hov) {
				if (GUI.Button (new Rect (SW * 0.07f, SH * 0.2f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [32])) {

		
				}
			}

			// Unlocked case: the normal button shows until it is chosen, and then the style 33
			// highlight below takes its place.
			if (PlayerPrefs.GetString ("level2_unlock_bool") == "true") {

			if (!level2_hov) {
				if (GUI.Button (new Rect (SW * 0.24f, SH * 0.2f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [17])) {

					level1_bool = false;
					level2_bool = true;
					level3_bool = false;
					level4_bool = false;
					level5_bool = false;
					level6_bool = false;
					level7_bool = false;
					level8_bool = false;
					level9_bool = false;
					level10_bool = false;
					
					Time.timeScale = 1;
					level1_hov = false;
					level2_hov = true;
					level3_hov = false;
					level4_hov = false;
					level5_hov = false;
					level6_hov = false;
					level7_hov = false;
					level8_hov = false;
					level9_hov = false;
					level10_hov = false;
			
				}
			}
			} else {
			
				// Locked case: the button is always drawn and still sets level2_bool, but
				// level2_hov is left as it was. The highlight is therefore not drawn, and the play
				// button falls into its inactive branch.
				if (GUI.Button (new Rect (SW * 0.24f, SH * 0.2f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [17])) {
				
					level1_bool = false;
					level2_bool = true;
					level3_bool = false;
					level4_bool = false;
					level5_bool = false;
					level6_bool = false;
					level7_bool = false;
					level8_bool = false;
					level9_bool = false;
					level10_bool = false;
					
					Time.timeScale = 1;
					level1_hov = false;
					level3_hov = false;
					level4_hov = false;
					level5_hov = false;
					level6_hov = false;
					level7_hov = false;
					level8_hov = false;
					level9_hov = false;
					level10_hov = false;

				
				}
				
				// Lock overlay in style 31, drawn 2% of the screen height above the cell. Because
				// it comes later in the pass, it is drawn on top of the level button, and a click
				// on it does nothing.
				if (GUI.Button (new Rect (SW * 0.24f, SH * 0.18f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [31])) {




					
				}

			}
			
			if (level2_bool && level2_hov) {
				if (GUI.Button (new Rect (SW * 0.24f, SH * 0.2f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [33])) {
			
					
				}
			}
			
			
			// Grid columns start at 7%, 24%, 41.2%, 58% and 75% of the width, and the rows at 20%
			// and 45% of the height. For level 3 at 1920x1080, the rect is x 791.04, y 216, size
			// 307.2 by 194.4.
			if (PlayerPrefs.GetString ("level3_unlock_bool") == "true") {
				
			if (!level3_hov) {
				if (GUI.Button (new Rect (SW * 0.412f, SH * 0.2f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [23])) {
					
					level1_bool = false;
					level2_bool = false;
					level3_bool = true;
					level4_bool = false;
					level5_bool = false;
					level6_bool = false;
					level7_bool = false;
					level8_bool = false;
					level9_bool = false;
					level10_bool = false;
					
					Time.timeScale = 1;
					level1_hov = false;
					level2_hov = false;
					level3_hov = true;
					level4_hov = false;
					level5_hov = false;
					level6_hov = false;
					level7_hov = false;
					level8_hov = false;
					level9_hov = false;
					level10_hov = false;
				
				}
			}
			} else {
			
				if (GUI.Button (new Rect (SW * 0.412f, SH * 0.2f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [23])) {
					
					level1_bool = false;
					level2_bool = false;
					level3_bool = true;
					level4_bool = false;
					level5_bool = false;
					level6_bool = false;
					level7_bool = false;
					level8_bool = false;
					level9_bool = false;
					level10_bool = false;
					
					Time.timeScale = 1;
					level1_hov = false;
					level2_hov = false;
					level4_hov = false;
					level5_hov = false;
					level6_hov = false;
					level7_hov = false;
					level8_hov = false;
					level9_hov = false;
					level10_hov = false;
				
				}
				
				if (GUI.Button (new Rect (SW * 0.412f, SH * 0.18f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [31])) {
					
					
					
				}
				
			}
			
			// Highlighted level 3 cell in style 34, shown only after an unlocked level 3 has been
			// picked.
			if (level3_bool && level3_hov) {
				if (GUI.Button (new Rect (SW * 0.412f, SH * 0.2f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [34])) {
			
					
				}
			}

			// Level 4 occupies the fourth column of the first row and follows the same unlocked,
			// locked and highlight branches.
			if (PlayerPrefs.GetString ("level4_unlock_bool") == "true") {

			if (!level4_hov) {

				if (GUI.Button (new Rect (SW * 0.58f, SH * 0.2f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [24])) {

					level1_bool = false;
					level2_bool = false;
					level3_bool = false;
					level4_bool = true;
					level5_bool = false;
					level6_bool = false;
					level7_bool = false;
					level8_bool = false;
					level9_bool = false;
					level10_bool = false;

					Time.timeScale = 1;
					level1_hov = false;
					level2_hov = false;
					level3_hov = false;
					level4_hov = true;
					level5_hov = false;
					level6_hov = false;
					level7_hov = false;
					level8_hov = false;
					level9_hov = false;
					level10_hov = false;
			
				}
			}
			} else {
			
				if (GUI.Button (new Rect (SW * 0.58f, SH * 0.2f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [24])) {
					
					level1_bool = false;
					level2_bool = false;
					level3_bool = false;
					level4_bool = true;
					level5_bool = false;
					level6_bool = false;
					level7_bool = false;
					level8_bool = false;
					level9_bool = false;
					level10_bool = false;
					
					Time.timeScale = 1;
					level1_hov = false;
					level2_hov = false;
					level3_hov = false;
					level5_hov = false;
					level6_hov = false;
					level7_hov = false;
					level8_hov = false;
					level9_hov = false;
					level10_hov = false;
				
				}
				
				if (GUI.Button (new Rect (SW * 0.58f, SH * 0.18f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [31])) {
					
					
					
				}
				
			}
			
			if (level4_bool && level4_hov) {
				if (GUI.Button (new Rect (SW * 0.58f, SH * 0.2f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [35])) {
			
					
				}
			}
			
			
			// Level 5 ends the first row, at 75% of the width.
			if (PlayerPrefs.GetString ("level5_unlock_bool") == "true") {
				
			if (!level5_hov) {

				if (GUI.Button (new Rect (SW * 0.75f, SH * 0.2f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [25])) {
					
					level1_bool = false;
					level2_bool = false;
					level3_bool = false;
					level4_bool = false;
					level5_bool = true;
					level6_bool = false;
					level7_bool = false;
					level8_bool = false;
					level9_bool = false;
					level10_bool = false;
					
					Time.timeScale = 1;
					level1_hov = false;
					level2_hov = false;
					level3_hov = false;
					level4_hov = false;
					level5_hov = true;
					level6_hov = false;
					level7_hov = false;
					level8_hov = false;
					level9_hov = false;
					level10_hov = false;
				
				}
			}
			} else {
			
				if (GUI.Button (new Rect (SW * 0.75f, SH * 0.2f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [25])) {
					
					level1_bool = false;
					level2_bool = false;
					level3_bool = false;
					level4_bool = false;
					level5_bool = true;
					level6_bool = false;
					level7_bool = false;
					level8_bool = false;
					level9_bool = false;
					level10_bool = false;
					
					Time.timeScale = 1;
					level1_hov = false;
					level2_hov = false;
					level3_hov = false;
					level4_hov = false;
					level6_hov = false;
					level7_hov = false;
					level8_hov = false;
					level9_hov = false;
					level10_hov = false;
				
				}
				
				if (GUI.Button (new Rect (SW * 0.75f, SH * 0.18f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [31])) {
					
					
					
				}
				
			}
			
			if (level5_bool && level5_hov) {
				if (GUI.Button (new Rect (SW * 0.75f, SH * 0.2f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [36])) {
			
					
				}
			}

			// The second row starts with level 6, at 45% of the height. Its lock overlay sits at
			// 43%, keeping the same 2% lift as the first row.
			if (PlayerPrefs.GetString ("level6_unlock_bool") == "true") {

			if (!level6_hov) {

				if (GUI.Button (new Rect (SW * 0.07f, SH * 0.45f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [26])) {
					
					level1_bool = false;
					level2_bool = false;
					level3_bool = false;
					level4_bool = false;
					level5_bool = false;
					level6_bool = true;
					level7_bool = false;
					level8_bool = false;
					level9_bool = false;
					level10_bool = false;
					
					Time.timeScale = 1;
					level1_hov = false;
					level2_hov = false;
					level3_hov = false;
					level4_hov = false;
					level5_hov = false;
					level6_hov = true;
					level7_hov = false;
					level8_hov = false;
					level9_hov = false;
					level10_hov = false;
				
				}
			}
			} else {
			
				if (GUI.Button (new Rect (SW * 0.07f, SH * 0.45f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [26])) {
					
					level1_bool = false;
					level2_bool = false;
					level3_bool = false;
					level4_bool = false;
					level5_bool = false;
					level6_bool = true;
					level7_bool = false;
					level8_bool = false;
					level9_bool = false;
					level10_bool = false;
					
					Time.timeScale = 1;
					level1_hov = false;
					level2_hov = false;
					level3_hov = false;
					level4_hov = false;
					level5_hov = false;
					level7_hov = false;
					level8_hov = false;
					level9_hov = false;
					level10_hov = false;
				
				}
				
				if (GUI.Button (new Rect (SW * 0.07f, SH * 0.43f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [31])) {
					
					
					
				}
				
			}
			
			// Highlighted level 6 cell in style 37. The highlight styles run from 32 for level 1
			// to 41 for level 10.
			if (level6_bool && level6_hov) {
				if (GUI.Button (new Rect (SW * 0.07f, SH * 0.45f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [37])) {
			
					
				}
			}
			
			// Level 7 occupies the second column of the second row.
			if (PlayerPrefs.GetString ("level7_unlock_bool") == "true") {
				
			if (!level7_hov) {

				if (GUI.Button (new Rect (SW * 0.24f, SH * 0.45f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [27])) {
					
					level1_bool = false;
					level2_bool = false;
					level3_bool = false;
					level4_bool = false;
					level5_bool = false;
					level6_bool = false;
					level7_bool = true;
					level8_bool = false;
					level9_bool = false;
					level10_bool = false;
					
					Time.timeScale = 1;
					level1_hov = false;
					level2_hov = false;
					level3_hov = false;
					level4_hov = false;
					level5_hov = false;
					level6_hov = false;
					level7_hov = true;
					level8_hov = false;
					level9_hov = false;
					level10_hov = false;
				
				}
			}
			} else {
			
				if (GUI.Button (new Rect (SW * 0.24f, SH * 0.45f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [27])) {
					
					level1_bool = false;
					level2_bool = false;
					level3_bool = false;
					level4_bool = false;
					level5_bool = false;
					level6_bool = false;
					level7_bool = true;
					level8_bool = false;
					level9_bool = false;
					level10_bool = false;
					
					Time.timeScale = 1;
					level1_hov = false;
					level2_hov = false;
					level3_hov = false;
					level4_hov = false;
					level5_hov = false;
					level6_hov = false;
					level8_hov = false;
					level9_hov = false;
					level10_hov = false;
				
				}
				
				if (GUI.Button (new Rect (SW * 0.24f, SH * 0.43f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [31])) {
					
					
					
				}
				
			}
			
			if (level7_bool && level7_hov) {
				if (GUI.Button (new Rect (SW * 0.24f, SH * 0.45f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [38])) {
			
					
				}
			}
			
			
			// Level 8 occupies the centre column of the second row, at 41.2% of the width.
			if (PlayerPrefs.GetString ("level8_unlock_bool") == "true") {
				
			if (!level8_hov) {

				if (GUI.Button (new Rect (SW * 0.412f, SH * 0.45f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [28])) {
					
					level1_bool = false;
					level2_bool = false;
					level3_bool = false;
					level4_bool = false;
					level5_bool = false;
					level6_bool = false;
					level7_bool = false;
					level8_bool = true;
					level9_bool = false;
					level10_bool = false;
					
					Time.timeScale = 1;
					level1_hov = false;
					level2_hov = false;
					level3_hov = false;
					level4_hov = false;
					level5_hov = false;
					level6_hov = false;
					level7_hov = false;
					level8_hov = true;
					level9_hov = false;
					level10_hov = false;
				
				}
			}
			} else {
			
				if (GUI.Button (new Rect (SW * 0.412f, SH * 0.45f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [28])) {
					
					level1_bool = false;
					level2_bool = false;
					level3_bool = false;
					level4_bool = false;
					level5_bool = false;
					level6_bool = false;
					level7_bool = false;
					level8_bool = true;
					level9_bool = false;
					level10_bool = false;
					
					Time.timeScale = 1;
					level1_hov = false;
					level2_hov = false;
					level3_hov = false;
					level4_hov = false;
					level5_hov = false;
					level6_hov = false;
					level7_hov = false;
					level9_hov = false;
					level10_hov = false;
				
				}
				
				if (GUI.Button (new Rect (SW * 0.412f, SH * 0.43f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [31])) {
					
					
					
				}
				
			}
			
			if (level8_bool && level8_hov) {
				if (GUI.Button (new Rect (SW * 0.412f, SH * 0.45f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [39])) {
			
					
				}
			}
			
			// Level 9 occupies the fourth column of the second row.
			if (PlayerPrefs.GetString ("level9_unlock_bool") == "true") {
				
			if (!level9_hov) {
				
				if (GUI.Button (new Rect (SW * 0.58f, SH * 0.45f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [29])) {
					
					level1_bool = false;
					level2_bool = false;
					level3_bool = false;
					level4_bool = false;
					level5_bool = false;
					level6_bool = false;
					level7_bool = false;
					level8_bool = false;
					level9_bool = true;
					level10_bool = false;
					
					Time.timeScale = 1;
					level1_hov = false;
					level2_hov = false;
					level3_hov = false;
					level4_hov = false;
					level5_hov = false;
					level6_hov = false;
					level7_hov = false;
					level8_hov = false;
					level9_hov = true;
					level10_hov = false;
					
				}
			}
			} else {
			
				if (GUI.Button (new Rect (SW * 0.58f, SH * 0.45f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [29])) {
					
					level1_bool = false;
					level2_bool = false;
					level3_bool = false;
					level4_bool = false;
					level5_bool = false;
					level6_bool = false;
					level7_bool = false;
					level8_bool = false;
					level9_bool = true;
					level10_bool = false;
					
					Time.timeScale = 1;
					level1_hov = false;
					level2_hov = false;
					level3_hov = false;
					level4_hov = false;
					level5_hov = false;
					level6_hov = false;
					level7_hov = false;
					level8_hov = false;
					level10_hov = false;
				
				}
				
				if (GUI.Button (new Rect (SW * 0.58f, SH * 0.43f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [31])) {
					
					
					
				}
				
			}
			
			if (level9_bool && level9_hov) {
				if (GUI.Button (new Rect (SW * 0.58f, SH * 0.45f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [40])) {
			
					
				}
			}
			
			// Level 10 is the last cell, at 75% of the width and 45% of the height. Its normal
			// style is 30 and its highlight style is 41.
			if (PlayerPrefs.GetString ("level10_unlock_bool") == "true") {

			if (!level10_hov) {

				if (GUI.Button (new Rect (SW * 0.75f, SH * 0.45f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [30])) {
					
					level1_bool = false;
					level2_bool = false;
					level3_bool = false;
					level4_bool = false;
					level5_bool = false;
					level6_bool = false;
					level7_bool = false;
					level8_bool = false;
					level9_bool = false;
					level10_bool = true;
					
					Time.timeScale = 1;
					level1_hov = false;
					level2_hov = false;
					level3_hov = false;
					level4_hov = false;
					level5_hov = false;
					level6_hov = false;
					level7_hov = false;
					level8_hov = false;
					level9_hov = false;
					level10_hov = true;
				
				}
			}
			} else {

				if (GUI.Button (new Rect (SW * 0.75f, SH * 0.45f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [30])) {
		
					level1_bool = false;
					level2_bool = false;
					level3_bool = false;
					level4_bool = false;
					level5_bool = false;
					level6_bool = false;
					level7_bool = false;
					level8_bool = false;
					level9_bool = false;
					level10_bool = true;

					Time.timeScale = 1;
					level1_hov = false;
					level2_hov = false;
					level3_hov = false;
					level4_hov = false;
					level5_hov = false;
					level6_hov = false;
					level7_hov = false;
					level8_hov = false;
					level9_hov = false;
		
				}

				// Same style 31 lock overlay as the other locked cells, drawn on top and inactive.
				if (GUI.Button (new Rect (SW * 0.75f, SH * 0.43f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [31])) {
			
				}

			}

			if (level10_bool && level10_hov) {
				if (GUI.Button (new Rect (SW * 0.75f, SH * 0.45f, SW * 0.16f, SH * 0.18f), "", mySkin.customStyles [41])) {
			
					
				}
			}

		}

		///////////////////////////////////////////

		GUI.skin = mySkin;




		// Main menu art is drawn in layers: the background, the full-screen menu panel, and then
		// title1 across the upper right, 70% of the screen in each direction.
		if (!isQuit && menu_bool) {
			GUI.DrawTexture (new Rect (SW * 0, SH * 0, SW * 1, SH * 1), mainscreen_bg);
			GUI.DrawTexture (new Rect (SW * 0, SH * 0, SW * 1, SH * 1), menuBG);
		
			GUI.DrawTexture (new Rect (SW * 0.28f, SH * 0.01f, SW * 0.7f, SH * 0.7f), title1);
		}

		// Input.anyKeyDown also covers mouse buttons, so any press closes the help image.
		// Button_true is then invoked with no delay to show the main buttons again.
		if (HelpTextureBool) {

			GUI.DrawTexture (new Rect (SW * 0.01f, SH * 0.02f, SW * 0.97f, SH * 0.95f), HelpImage);
			if (Input.anyKeyDown) {
				HelpTextureBool = false;
				Invoke ("Button_true", 0);
			}
		}
		
		if (!isQuit) {
			if (Buttons_False) {
				// Quit artwork on the left of the main screen, drawn only while the main buttons
				// are visible.
				GUI.DrawTexture (new Rect (SW * 0.01f, SH * 0.1f, SW * 0.6f, SH * 0.6f), texQuit);

				// The button drawn with helpBtn and style 5 quits the application.
				// Application.Quit has no effect in the editor.
				if (GUI.Button (new Rect (SW * 0.45f, SH * 0.8f, SW * 0.25f, SH * 0.12f), helpBtn, mySkin.customStyles [5])) {
			
					Application.Quit ();

				}

				// Opens the level panel. It clears menu_bool and Buttons_False so the main art and
				// buttons disappear, and sets level_bool so the panel draws from the next pass and
				// the settings block stops pausing time.
				if (GUI.Button (new Rect (SW * 0.725f, SH * 0.6f, SW * 0.25f, SH * 0.12f), "", mySkin.customStyles [1])) {
					
					Time.timeScale = 1;
					menu_bool = false;
					Buttons_False = false;
					level_bool = true;
				
					if (PlayerPrefs.GetString ("SoundOn") == "True")
						GetComponent<AudioSource> ().PlayOneShot (buttonClick, 2);
				
				}

				// Opens an external web page. This is skipped when running in the Windows editor.
				if (GUI.Button (new Rect (SW * 0.725f, SH * 0.8f, SW * 0.25f, SH * 0.12f), "", mySkin.customStyles [3])) {

					if (Application.platform != RuntimePlatform.WindowsEditor)
						Application.OpenURL ("https://play.google.com/store/apps/developer?id=TaldaDex");	
				}

				// Opens a second external web page, with the same Windows editor exclusion.
				if (GUI.Button (new Rect (SW * 0.45f, SH * 0.6f, SW * 0.25f, SH * 0.12f), "", mySkin.customStyles [4])) {

					if (Application.platform != RuntimePlatform.WindowsEditor) 
						Application.OpenURL ("https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.taldadex.jet.sky.racing.adventure");
				}
			}
			
			//*************** Settings btn *********************

			if (!level_bool && !SettingBool) {
			
				// Runs on every pass while the panel is hidden, so game time stays paused on the
				// main menu. The level-select button, the level buttons and the panel itself set
				// timeScale back to 1.
				Time.timeScale = 0;
			
				// The toggle's art and style show the current music state. A click flips the
				// stored string and saves it at once, and Update applies the new listener volume
				// on its next frame.
				if (PlayerPrefs.GetString ("MusicOn") == "True") {
				
					if (GUI.Button (new Rect (SW * 0.91f, SH * 0.15f, SW * 0.08f, SH * 0.09f), musicOnText, mySkin.customStyles [6])) {
				
						PlayerPrefs.SetString ("MusicOn", "False");
						PlayerPrefs.Save ();
					}
			
				} else {
			
					if (GUI.Button (new Rect (SW * 0.91f, SH * 0.15f, SW * 0.08f, SH * 0.09f), musicOffText, mySkin.customStyles [7])) {
				
						PlayerPrefs.SetString ("MusicOn", "True");
						PlayerPrefs.Save ();
					}
				
				}
			
				// This setting only controls whether button clicks call PlayOneShot. Muting the
				// music is handled separately through MusicOn.
				if (PlayerPrefs.GetString ("SoundOn") == "True") {
				
					if (GUI.Button (new Rect (SW * 0.82f, SH * 0.15f, SW * 0.08f, SH * 0.09f), texSoundOn, mySkin.customStyles [9])) {
				
						PlayerPrefs.SetString ("SoundOn", "False");
						PlayerPrefs.Save ();
					}
				
				} else {
				
					if (GUI.Button (new Rect (SW * 0.82f, SH * 0.15f, SW * 0.08f, SH * 0.09f), texSoundOff, mySkin.customStyles [10])) {
				
						PlayerPrefs.SetString ("SoundOn", "True");
						PlayerPrefs.Save ();
					}
				
				}
			
			}
		}
	}
	/// <summary>
	/// Called through Invoke when the help image closes. It makes the main buttons visible again.
	/// </summary>
	void Button_true()
	{
		Buttons_False = true;
	}

	/// <summary>
	/// Switches the device activity indicator to its large style and starts it. Nothing in this
	/// coroutine stops the indicator afterwards.
	/// </summary>
	IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);
	} 
}
