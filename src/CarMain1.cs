/*
 * Runs one level of a touch-driven driving game. Start sets each level's checkpoint count and time
 * budget from the loaded scene index, resets shared counters and PlayerPrefs flags, and selects
 * the startup car. Update counts the timer down, raises crashed_count at score milestones, passes
 * the steer and pedal values to the selected car through SendInput, and handles keyboard
 * shortcuts. OnGUI draws the HUD and the options, pause, game-over, time-out, level-clear and
 * lap-result screens, then fills steerValue, forwardValue and reverseValue from touches or tilt
 * for the next SendInput. State is shared through static fields and PlayerPrefs keys such as
 * "crashed", "clear", "tilt" and "showoption".
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class CarMain1 : MonoBehaviour
{	
	/// <summary>
	/// Cars that can be driven. m_currentCar indexes this array, and PageUp/PageDown cycle through
	/// it with wraparound.
	/// </summary>
	public CarControl[]		Cars;
	public int				startupCar = 0;

	public CameraControl	MainCamera;
	public bool				reverseRequiresStop = false;		// require to put forward gearInput to 0 before setting it to -1 to access the reverse gear
	public Rigidbody		Payload;
	
	/// <summary>
	/// Static, so it persists across scene loads. Start resets it only on level 1, the retry
	/// buttons reset it, and Update checks it against multiples of 50.
	/// </summary>
	public static int		score = 0;
	public float			slowTime = 0.25f;
	public bool				showHelp = false;
	
	public bool				guiEnabled = true;
	public GUITexture		speedBOX;
	public GUIStyle			BigTextStyle;
	public GUIStyle			TextStyle;
	public GUIStyle			BoxStyle;
	public GUISkin			guiSkin;
	int seconds;
	public Texture			paused;
	public Texture			clear;
	public Texture			failed;
	string					textToDisplay;
	GameObject					guiTextToDisplayTime;
	/// <summary>
	/// Static counter. Start and crash() set it to 0 and score milestones raise it. While it is at
	/// least 1, majic is active, and a crash with it at 0 or below shows the game-over screen.
	/// </summary>
	public static int		crashed_count=0;
	bool crashed_bol;
	public Texture			CarPositionWIN; 
	public Texture			CarPositionLOSE;
	/// <summary>
	/// Seconds left in the level. Start sets it per level, and Update lowers it once timeactive_bol
	/// is true. Its integer part goes into seconds.
	/// </summary>
	public static float		time=20;
	public GameObject 		animatedbiker;
	public GameObject 		victory;
	public GameObject 		simplebiker;
	/// <summary>
	/// One flag per score milestone (50, 100 … 750), so each milestone takes effect only once per
	/// level load.
	/// </summary>
	bool main_score1;
	bool main_score2;
	bool main_score3;
	bool main_score4;
	bool main_score5;
	bool main_score6;
	bool main_score7;
	bool main_score8;
	bool main_score9;
	bool main_score10;
	bool main_score11;
	bool main_score12;
	bool main_score13;
	bool main_score14;
	bool main_score15;

	/// <summary>
	/// Set when a reload is requested. While true, OnGUI draws loading_tex full screen and skips
	/// drawing the end screens.
	/// </summary>
	bool loading_bool;
	public Texture loading_tex;
	public AnimationClip anim1;
	bool left_bool;
	bool right_bool;
	public Texture option_tex;
	public GUITexture btnLeft, btnRight, accelerateTexture, brakeTexture;
	bool isPause;
	public GameObject acel,right,left,break1;
	public GUITexture RestartBtn,PauseTexture;
	public Texture RestartGame,MainMenu,Resume;



	public void customConfiguration()
	{
		MainCamera.showMirrors=false;
		MainCamera.enableImageEffects=false;
	}

	/// <summary>
	/// Start and SwitchCar both pass Cars[m_currentCar] to SelectCar, so after those calls this
	/// returns the same car as m_Car.
	/// </summary>
	public CarControl getSelectedCar() { return Cars[m_currentCar]; }


	private int				m_currentCar = 0;
	private CarControl		m_Car;
	private CarTelemetry	m_CarTelemetry;
	private CarSettings		m_CarSettings;
	private CarCameras		m_CarCameras;
	private CarControl		m_SecondaryCar;
	/// <summary>
	/// Used only when reverseRequiresStop is set. It becomes true once the car is nearly stopped
	/// with both pedals up, and only then may gearInput change.
	/// </summary>
	private bool			m_bBrakeRelease = false;
	private bool			m_bAccelRelease = false;

	/// <summary>
	/// Compared with the squared forward and side speeds and the turn speed in the stop-first mode,
	/// so 0.2 there means about 0.45 units per second. In the other mode it is compared with the
	/// signed forward speed and with the pedal values directly.
	/// </summary>
	private float			GEARSPEEDMIN = 0.2f;

	/// <summary>
	/// Written by OnGUI from touches or tilt and read by SendInput. Forward and reverse are 0 or 1.
	/// Steer is -1, 0 or +1 from the buttons, or acceleration.x*3 in tilt mode, which is not
	/// clamped here.
	/// </summary>
	public float forwardValue;
	public float steerValue;
	public float reverseValue;
	public float handbrakeValue;

	public int buttonSize = 150;

	public static int checkpoints=0;


	public bool lockControls=false;

	public Texture levelwin_tex;

	public Texture pause_bg;
	public Texture gameover_bg;
	public Texture timeout_bg;
	public Texture crashed_bg;

	public GameObject majic;

	bool timeactive_bol;
	/// <summary>
	/// Set once a game-over, time-out or level-clear screen is up. It blocks both the pause button
	/// and the pause screen.
	/// </summary>
	bool main_bool;
	bool crash_bool;
	bool win_bool;
	bool timeout_bool;
	float startTime ;
	public string textTime;

	public GUISkin ControlSkin;

	public bool Taps, lapes;
	public CaclPos_Laps MyPosition;
	public GUIText SpeedText;
	public LapCounter Laps;
	public int Carlaps;

	public WheelCollider RL_Collider,RR_Collider;

	//Ads
	public bool ShowDebug=false;
	public AdmobIntestritial_JavaScript AdsController;
	public bool pauseAd=false;
	public bool levelClearAd=true;
	public bool gameOverAd=true;
	/// <summary>
	/// Screen sizes are read once in Start. Later resolution or orientation
	/// changes are not picked up by the SW/SH layouts.
	/// </summary>
	float SW;
	float SH;
	Texture pause_tex;
	Texture levelclear_tex;
	bool wondow_bool;

	public AudioClip	music;

	/// <summary>
	/// Order matters. Flags and statics are reset before anything reads them, and m_CarTelemetry is
	/// fetched before SelectCar so SelectCar can hand it the car.
	/// </summary>
	public void Start()
	{
		SW = Screen.width;
		SH = Screen.height;
		// These keys carry game state between this component and others through PlayerPrefs, so
		// values left over from a previous level are cleared here.
		PlayerPrefs.SetInt ("Pause", 0);
		PlayerPrefs.SetInt ("GameOver", 0);
		PlayerPrefs.SetInt ("LevelClear", 0);

		crash_bool = false;
		timeout_bool = false;
		win_bool = false;
		main_bool = false;


		crashed_count = 0 ;
		main_score1 = true ;
		main_score2 = true ;
		main_score3 = true ;
		main_score4 = true ;
		main_score5 = true ;
		main_score6 = true ;
		main_score7 = true ;
		main_score8 = true ;
		main_score9 = true ;
		main_score10 = true ;
		main_score11 = true ;
		main_score12 = true ;
		main_score13 = true ;
		main_score14 = true ;
		main_score15 = true ;


		loading_bool = false;
		// Starts at 1, not 0, so the time-out check in OnGUI, which fires on seconds == 0, stays
		// off until the countdown starts.
		seconds=1;
		timeactive_bol=false;

		// Checkpoint counters for all the gate kinds are cleared, whichever level is loaded.
		clear1.checkpointcount = 0;
		clear2.checkpointcount = 0;
		clear3.checkpointcount = 0;
		clear4.checkpointcount = 0;
		clear5.checkpointcount = 0;
		clear6.checkpointcount = 0;
		clear7.checkpointcount = 0;
		clear8.checkpointcount = 0;
		clear9.checkpointcount = 0;
		clear10.checkpointcount = 0;
		clear11.checkpointcount = 0;

		// Per-level table, for example scene 3 gives 6 checkpoints and 40 seconds. Only scene 1
		// resets score and crashed_bol, so score carries into later levels. Any other scene index
		// keeps the previous static values.
		if(Application.loadedLevel==1) 
		{
			checkpoints = 2;
			crashed_bol = false;
			score =0;
			time = 18;
		}
		if(Application.loadedLevel==2)
		{
			checkpoints = 4;
			time = 28;


		}
		if(Application.loadedLevel==3)
		{
			checkpoints = 6;
			time = 40;


		}
		if(Application.loadedLevel==4)
		{
			checkpoints = 8;
			time = 50;


		}
		if(Application.loadedLevel==5)
		{
			checkpoints = 11;
			time = 65;


		}
		if(Application.loadedLevel==6)
		{
			checkpoints = 14;
			time = 80;


		}
		if(Application.loadedLevel==7)
		{
			checkpoints = 17;
			time = 100;


		}
		if(Application.loadedLevel==8)
		{
			checkpoints = 20;
			time = 120;


		}
		if(Application.loadedLevel==9)
		{
			checkpoints = 28;
			time = 140;


		}
		if(Application.loadedLevel==10)
		{
			checkpoints = 38;
			time = 200;

		}
		guiTextToDisplayTime = GameObject.Find("timer");

		PlayerPrefs.SetString ("clear", "false");
		PlayerPrefs.SetString ("crashed", "false");
		// Font sizes follow screen width. On a 1920-pixel-wide screen, style 1 becomes 38 px and
		// style 2 becomes 192 px.
		guiSkin.customStyles[1].fontSize = (int)(Screen.width*0.02f);
		guiSkin.customStyles[2].fontSize = (int)(Screen.width*0.1f);
		customConfiguration();

		// startupCar must be a valid index into Cars, otherwise the SelectCar call below throws.
		m_currentCar = startupCar;

		loadResources();
		m_CarTelemetry = GetComponent<CarTelemetry>();

		SelectCar(Cars[m_currentCar]);
	}
	public void loadResources()
	{


		// Resources.Load returns null if no texture named "level_clear" exists under a Resources
		// folder.
		levelclear_tex = (Texture)Resources.Load ("level_clear", typeof(Texture));
	}
	public void Update()
	{

		// While not paused, the left and right steering objects are hidden in tilt mode and shown
		// otherwise.
		if (!isPause) {

			if (PlayerPrefs.GetString ("tilt") == "true") {
				right.SetActive (false);
				left.SetActive (false);

			} else {
				right.SetActive (true);
				left.SetActive (true);
			}

		}



		// Each milestone needs score to equal the value exactly, so a score that jumps past one,
		// say from 40 to 60, never triggers it. The first ten milestones set crashed_count to 1,
		// and the last five add 1 to it.
		if(main_score1==true)
		{
			if(score==50)
			{
				print ("100 scoreeeeee");
				crashed_count = 1;
				main_score1 = false ;
			}
		}

		if(main_score2==true)
		{
			if(score==100)
			{
				crashed_count = 1;
				main_score2 = false ;
			}
		}
		if(main_score3==true)
		{
			if(score==150)
			{
				crashed_count = 1;
				main_score3 = false ;
			}
		}
		if(main_score4==true)
		{
			if(score==200)
			{
				crashed_count = 1;
				main_score4 = false ;
			}
		}
		if(main_score5==true)
		{
			if(score==250)
			{
				crashed_count = 1;
				main_score5 = false ;
			}
		}
		if(main_score6==true)
		{
			if(score==300)
			{
				crashed_count = 1;
				main_score6 = false ;
			}
		}
		if(main_score7==true)
		{
			if(score==350)
			{
				crashed_count = 1;
				main_score7 = false ;
			}
		}
		if(main_score8==true)
		{
			if(score==400)
			{
				crashed_count = 1;
				main_score8 = false ;
			}
		}
		if(main_score9==true)
		{
			if(score==450)
			{
				crashed_count = 1;
				main_score9 = false ;
			}
		}
		if(main_score10==true)
		{
			if(score==500)
			{
				crashed_count = 1;
				main_score10 = false ;
			}
		}
		if(main_score11==true)
		{
			if(score==550)
			{
				crashed_count += 1;
				main_score11 = false ;
			}
		}
		if(main_score12==true)
		{
			if(score==600)
			{
				crashed_count += 1;
				main_score12 = false ;
			}
		}
		if(main_score13==true)
		{
			if(score==650)
			{
				crashed_count += 1;
				main_score13 = false ;
			}
		}
		if(main_score14==true)
		{
			if(score==700)
			{
				crashed_count += 1;
				main_score14 = false ;
			}
		}
		if(main_score15==true)
		{
			if(score==750)
			{
				crashed_count += 1;
				main_score15 = false ;
			}
		}

		// Scheduled on every Update, so timeractive first runs about 3 seconds after the first
		// frame. Invoke runs on scaled time, so it does not fire while Time.timeScale is 0.
		Invoke ("timeractive", 3);
		if (timeactive_bol) {
			time -= Time.deltaTime;		
			// The cast truncates toward zero, so 17.9 shows as 17. Any time from 0.99 down to
			// -0.99 gives 0, which means the time-out starts as soon as time drops below 1.
			seconds = (int)time / 1;
		}

		// Only the exact string "False" mutes. A missing key reads as an empty string, so the
		// volume stays at 1.
		if(PlayerPrefs.GetString("MusicOn")=="False")
			AudioListener.volume=0;
		else
			AudioListener.volume=1;

		CarControl		lastCar = null;

		// Copied from the static lap counter each frame.
		Carlaps = LapCounter.CarLaps;



		// A click pauses the game and freezes time. On that frame SendInput is skipped, so the car
		// keeps its previous inputs.
		if(GUI.Button(new Rect(SW*0.4f,SH*0.3f,SW*0.15f,SH*0.07f),"",guiSkin.customStyles[7]))
		{
			isPause = true;
			Time.timeScale=0;
		}

		else
			SendInput(m_Car);



		// Despite the name, this is true when either Shift key is held. It separates reload (R
		// alone) from DoBounce (Shift+R).
		bool Ctrl =Input.GetKey(KeyCode.LeftShift)||Input.GetKey(KeyCode.RightShift);

		// Gives the payload an instant 6 units per second of upward velocity, ignoring its mass.
		if(Input.GetKeyDown(KeyCode.E) && Payload) Payload.GetComponent<Rigidbody>().AddForce(new Vector3(0,6,0),ForceMode.VelocityChange);
		
		if(Input.GetKeyDown(KeyCode.R) && !Ctrl)
			Application.LoadLevel(Application.loadedLevel);

		if(Input.GetKeyDown(KeyCode.PageUp))		// select previous car
			SwitchCar(-1);
		if(Input.GetKeyDown(KeyCode.PageDown))	// select next car
			SwitchCar(1);
		
		// Resets the car's attitude. It stops all motion, keeps only the yaw angle and lifts the
		// car 1.6 units so it drops back onto its wheels.
		if(Input.GetKeyDown(KeyCode.Return)) 
		{	
			m_Car.GetComponent<Rigidbody>().velocity = Vector3.zero;
			m_Car.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
			Vector3 angles = m_Car.transform.localEulerAngles;
			angles.x = 0;
			angles.z = 0;
			m_Car.transform.localEulerAngles = angles;
			m_Car.transform.position = m_Car.transform.position + new Vector3(0,1.6f,0);
		}

		if(Input.GetKeyDown(KeyCode.R))
		{	
			if(Ctrl)
			{
				CarDamage a = m_Car.GetComponent(typeof(CarDamage)) as CarDamage;
				if(a) a.DoBounce();
			}
		}

		if(Input.GetKeyDown(KeyCode.Alpha1)) m_CarSettings.abs = !m_CarSettings.abs;
		if(Input.GetKeyDown(KeyCode.Alpha2)) m_CarSettings.tc  = !m_CarSettings.tc;
		if(Input.GetKeyDown(KeyCode.Alpha3)) m_CarSettings.esp = !m_CarSettings.esp;
		if(Input.GetKeyDown(KeyCode.Alpha4)) m_CarSettings.tractionAxle = m_CarSettings.tractionAxle+1;
		if(Input.GetKeyDown(KeyCode.Alpha5)) m_CarSettings.stabilizerMode = m_CarSettings.stabilizerMode+1;
		if(Input.GetKeyDown(KeyCode.I))  m_CarSettings.externalInput = !m_CarSettings.externalInput;

		// set camera
		if(Input.GetKeyDown(KeyCode.C))	MainCamera.Next();
		// F1 to F6 select camera indices 0 to 5 directly, while C steps to the next camera.
		if(Input.GetKeyDown(KeyCode.F1)) MainCamera.SwitchTo(0);
		if(Input.GetKeyDown(KeyCode.F2)) MainCamera.SwitchTo(1);
		if(Input.GetKeyDown(KeyCode.F3)) MainCamera.SwitchTo(2);
		if(Input.GetKeyDown(KeyCode.F4)) MainCamera.SwitchTo(3);
		if(Input.GetKeyDown(KeyCode.F5)) MainCamera.SwitchTo(4);
		if(Input.GetKeyDown(KeyCode.F6)) MainCamera.SwitchTo(5);
		if(Input.GetKeyDown(KeyCode.M))	MainCamera.ToggleMap();
		if(Input.GetKeyDown(KeyCode.V)) m_CarCameras.Next();


		// B toggles the telemetry display, and Shift+B toggles its curves instead.
		if(Input.GetKeyDown(KeyCode.B) && m_CarTelemetry) 
		{
			if(!Ctrl) m_CarTelemetry.Enabled = !m_CarTelemetry.Enabled;
			else m_CarTelemetry.Curves = !m_CarTelemetry.Curves;	// bode plot
		}
		// help?
		if(Input.GetKeyDown(KeyCode.H) || Input.GetKeyDown(KeyCode.Escape)) showHelp = !showHelp;
	
	}

	/// <summary>
	/// Invoked 0.5 seconds after OnGUI sees "crashed" set to "true". It clears the flag and
	/// crashed_count, so a crash with crashed_count at 1 or more is absorbed. On the game-over
	/// path, time is already frozen, so this Invoke does not run.
	/// </summary>
	public void crash()
	{
		PlayerPrefs.SetString ("crashed", "false");
		crashed_count = 0;
	}
	/// <summary>
	/// Starts the countdown that Update applies to time.
	/// </summary>
	public void timeractive()
	{
		timeactive_bol = true;
	}
	/// <summary>
	/// Mathf.Sign maps 0 or any positive value to +1, so only negative values step backward. For
	/// example, with 3 cars at index 0 and iDir -1, the index becomes -1 and wraps to 2. With fewer
	/// than two cars it does nothing.
	/// </summary>
	public void SwitchCar(int iDir)
	{
		if(Cars.Length < 2) return;
		
		DisableCar(Cars[m_currentCar]);
		
		// select a new car
		m_currentCar = (int)(m_currentCar + Mathf.Sign(iDir));
		if(m_currentCar < 0) m_currentCar = Cars.Length -1;
		else if(m_currentCar >= Cars.Length) m_currentCar = 0;
		
		SelectCar(Cars[m_currentCar]);
	}
	/// <summary>
	/// Leaves an unselected car braking with no throttle. The car must have a CarCameras component,
	/// or the first assignment throws.
	/// </summary>
	public void DisableCar(CarControl Car)
	{
		CarCameras cams = Car.GetComponent(typeof(CarCameras)) as CarCameras;
		cams.showFixedCams = false;
		Car.motorInput = 0;
		Car.brakeInput = 1.0f;
	}
	/// <summary>
	/// The previous car's look-at point and reference must be read before m_Car and m_CarCameras
	/// are overwritten. That is how the camera's Target2 and m_SecondaryCar get the outgoing car.
	/// On the first call m_Car is null, so this step is skipped.
	/// </summary>
	public void SelectCar(CarControl Car)
	{
		if(m_Car) 
		{
			MainCamera.Target2 = m_CarCameras.CameraLookAtPoint;
			m_SecondaryCar = m_Car;
		}
		m_Car = Car;
		m_CarSettings = m_Car.GetComponent(typeof(CarSettings)) as CarSettings;
		m_CarCameras = m_Car.GetComponent(typeof(CarCameras)) as CarCameras;		
		
		// set current camera target
		MainCamera.Target = m_Car.transform;
		m_CarCameras.showFixedCams = true;
		
		if(m_CarTelemetry) m_CarTelemetry.Target = Car;
	}
	public void SendInput(CarControl Car)
	{
		if (Application.platform == RuntimePlatform.WindowsEditor) {
		}
		// Splits the velocity into signed forward and sideways parts along the car's own axes, and
		// takes the size of the angular velocity.
		float m_forwardSpeed = Vector3.Dot(Car.GetComponent<Rigidbody>().velocity, Car.transform.forward);
		float m_sideSpeed = Vector3.Dot (Car.GetComponent<Rigidbody>().velocity, Car.transform.right);
		float m_turnSpeed = Car.GetComponent<Rigidbody> ().angularVelocity.magnitude;

		float forwardSqrSpeed = m_forwardSpeed * m_forwardSpeed;
		// Squared in place, so the side-speed test below, like forwardSqrSpeed, works on squared
		// values. m_forwardSpeed itself stays signed.
		m_sideSpeed *= m_sideSpeed;

		float reverseInput = 0;
		float brakeInput = 0;
		


		int changeDir = 250;

		
		// Stop-first mode. Gear changes only from a near stop with both pedals released. For
		// example, rolling forward, pressing reverse acts as a brake, which clears
		// m_bBrakeRelease. Once the car is stopped and both pedals are up, gear goes to 0, and
		// pressing reverse then selects -1.
		if(reverseRequiresStop)
		{
			// stop before setting gearInput to -1
			if(forwardSqrSpeed < GEARSPEEDMIN && forwardValue == 0 && reverseValue == 0)
			{
				m_bBrakeRelease = true;
				Car.gearInput = 0;
			}

			if(Car.gearInput >=0 && forwardValue == 0 || Car.gearInput <0 && reverseValue == 0) m_bAccelRelease = true;
			
			// first stop the vehicle
			if(m_bBrakeRelease)
			{
				if(forwardSqrSpeed < GEARSPEEDMIN)
				{
					if(reverseValue > 0) Car.gearInput = -1;
					if(forwardValue > 0) Car.gearInput = +1;
				}
				else if(m_sideSpeed < GEARSPEEDMIN && m_turnSpeed < GEARSPEEDMIN)
				{
					if(m_forwardSpeed > 0 && Car.gearInput <= 0)
					{
						if(forwardValue > 0 || reverseValue > 0) Car.gearInput = +1;
					}
					if(m_forwardSpeed < 0 && Car.gearInput >= 0)
					{
						if(forwardValue > 0 || reverseValue > 0) Car.gearInput = -1;
					}
				}
			}

			// In reverse gear the reverse pedal drives and the forward pedal brakes. In forward or
			// neutral gear it is the other way round.
			if(Car.gearInput < 0)
			{
				reverseInput = reverseValue;
				brakeInput = forwardValue;
			}
			else
			{
				reverseInput = forwardValue;
				brakeInput = reverseValue;
			}

			if(brakeInput > 0) m_bBrakeRelease = false;


		}
		else
		{
			// Default mode, decided by speed. Moving forward above 0.2 gives gear +1 with the
			// reverse pedal as brake. Near rest or rolling backward, the reverse pedal selects -1
			// and drives. The forward pedal alone selects +1. The last branches set only the gear
			// and leave motor and brake at 0.
			if(m_forwardSpeed > GEARSPEEDMIN) 
			{
				Car.gearInput = +1;
				reverseInput = forwardValue;
				brakeInput = reverseValue;
			}
			else if(m_forwardSpeed <= GEARSPEEDMIN && reverseValue > GEARSPEEDMIN) 
			{
				Car.gearInput = -1;
				reverseInput = reverseValue;
				brakeInput = 0;
			}
			else if(forwardValue > GEARSPEEDMIN && reverseValue <= 0)
			{
				Car.gearInput = +1;
				reverseInput = forwardValue;
				brakeInput = 0;
			}
			else if(forwardValue > GEARSPEEDMIN)
				Car.gearInput = +1;
			else if(reverseValue > GEARSPEEDMIN)
				Car.gearInput = -1;
			else
				Car.gearInput = 0;
		}
		
		// motorInput gets whichever pedal drives the current gear, not necessarily the forward
		// pedal.
		Car.steerInput = steerValue;
		Car.motorInput = reverseInput;
		Car.brakeInput = brakeInput;
		Car.handbrakeInput = handbrakeValue;

	}

	/// <summary>
	/// Converts screen fractions to pixels. For example, x = 0.25 on a 1280-wide screen gives 320.
	/// </summary>
	Rect ScrRect(float x, float y, float wd, float ht)
	{
		return new Rect(x*Screen.width, y*Screen.height, wd*Screen.width, ht*Screen.height);
	}
	/// <summary>
	/// The style is a shared reference, so its text color is swapped only for this label and
	/// restored afterwards. Without the restore, every later label using textStyle would keep the
	/// new color.
	/// </summary>
	void GUIBoxedText(Rect pos, string text,  GUIStyle textStyle, Color textColor)
	{
		GUI.Box(pos, "");
		Color colorStore = textStyle.normal.textColor;
		textStyle.normal.textColor = textColor;
		GUI.Label(pos, text, textStyle);
		textStyle.normal.textColor = colorStore;
	}
	/// <summary>
	/// Screens are drawn in the order below, so later ones paint over earlier ones. Input sampling
	/// happens near the end, and every GUI event pass resets the input values first.
	/// </summary>
	public void OnGUI()
	{
		// These three buttons appear only while no options, pause or end screen is showing.
		if(PlayerPrefs.GetString("showoption")!="true" && !isPause && !crash_bool && !timeout_bool && !win_bool)
		{
			if(GUI.Button(new Rect(SW*0.01f,SH*0.2f,SW*0.175f,SH*0.08f),"",guiSkin.customStyles[10]))
			{
			}
			if(GUI.Button(new Rect(SW*0.01f,SH*0.3f,SW*0.175f,SH*0.08f),"",guiSkin.customStyles[11]))
			{
			}
			if(GUI.Button(new Rect(SW*0.01f,SH*0.4f,SW*0.175f,SH*0.08f),"",guiSkin.customStyles[12]))
			{
			}
		}
		// The options screen freezes time and hides all controls. The style 8 button picks tilt
		// steering, leaving left and right hidden and setting "tilt" to "true". The style 9 button
		// picks on-screen steering. Both resume play and clear "showoption".
		if(PlayerPrefs.GetString("showoption")=="true")
		{
			isPause=true;
			right.SetActive(false);
			left.SetActive(false);
			acel.SetActive(false);
			break1.SetActive(false);
			Time.timeScale=0;
			GUI.DrawTexture(new Rect(Screen.width*0.1f,Screen.height*0.05f,Screen.width*0.8f,Screen.height*0.7f),option_tex);
			if(GUI.Button(new Rect(SW*0.25f,SH*0.35f,SW*0.18f,SH*0.25f),"",guiSkin.customStyles[8]))
			{
				isPause = false;
				acel.SetActive(true);
				break1.SetActive(true);
				right.SetActive(false);
				left.SetActive(false);

				PlayerPrefs.SetString ("tilt", "true");

				Time.timeScale=1;

				PlayerPrefs.SetString ("showoption", "false");
			}
			if(GUI.Button(new Rect(SW*0.6f,SH*0.35f,SW*0.18f,SH*0.25f),"",guiSkin.customStyles[9]))
			{
				isPause = false;
				acel.SetActive(true);
				break1.SetActive(true);
				right.SetActive(true);
				left.SetActive(true);

				Time.timeScale=1;
				PlayerPrefs.SetString ("tilt", "false");

				PlayerPrefs.SetString ("showoption", "false");
			}
		}

		if(loading_bool==true)
			GUI.DrawTexture(new Rect(SW*0,SH*0,SW*1,SH*1),loading_tex);

		if(crashed_count==0)
		{
		}

		// majic stays active while crashed_count is at least 1, and the crash branch below turns
		// it off.
		if(crashed_count>=1)
		{
			majic.SetActive(true);
		}
		// Escape opens pause here as well. In Update the same key also toggles showHelp.
		if(!isPause && main_bool==false && (PlayerPrefs.GetString("showoption")!="true"))
		if(GUI.Button(new Rect(SW*0.025f,SH*0.1f,SW*0.035f,SH*0.08f),"",guiSkin.customStyles[7]) || Input.GetKeyDown(KeyCode.Escape))
		{
			acel.SetActive(false);
			right.SetActive(false);
			left.SetActive(false);
			break1.SetActive(false);
			isPause = true;
			Time.timeScale=0;

		}

		// The countdown label appears only once the timer has started.
		if(timeactive_bol)
		GUI.Label(new Rect(Screen.width*0.125f, Screen.height*0.425f, Screen.width*0.2f, Screen.height*0.2f), string.Empty + seconds,guiSkin.customStyles[1]);
		
		if(PlayerPrefs.GetString("crashed") == "true")
		{

			if(crashed_count > 0 && GUI.Button(new Rect(SW*0.38f,SH*0.2f,SW*0.25f,SH*0.12f),"",guiSkin.customStyles[13]))
			{
			}
			majic.SetActive(false);
			Invoke("crash",0.5f);
			// Game over needs crashed_count at 0 or below, no load in progress, and no level
			// clear. gameOverAd limits the interstitial to one per screen, and each exit button
			// turns it back on.
			if(crashed_count<=0&&loading_bool==false && PlayerPrefs.GetString ("clear") != "true")
			{	
				if(gameOverAd)
				{
					AdmobIntestritial_JavaScript.showInterstitial();
					gameOverAd=false;
				}

				crash_bool = true;
				GUI.DrawTexture(new Rect((Screen.width *0f), (Screen.height *0f), (Screen.width *1f), (Screen.height *1f)), gameover_bg);
				GUI.DrawTexture(new Rect(Screen.width*0.4f,Screen.height*0.775f,Screen.width*0.275f,Screen.height*0.15f), failed); 
				GUI.DrawTexture(new Rect(Screen.width*0.3f,Screen.height*0.16f,Screen.width*0.4f,Screen.height*0.1f), crashed_bg); 
				main_bool = true;
				acel.SetActive(false);
				right.SetActive(false);
				left.SetActive(false);
				break1.SetActive(false);
				Time.timeScale=0;

				if(GUI.Button(new Rect(SW*0.7f,SH*0.65f,SW*0.25f,SH*0.12f),"",guiSkin.customStyles[4]))
				{	
					gameOverAd=true;
					Application.LoadLevel(0);
				}
				if(GUI.Button(new Rect(SW*0.7f,SH*0.8f,SW*0.25f,SH*0.12f),"",guiSkin.customStyles[5]))
				{
					gameOverAd=true;
					crashed_bol = false;
					score=0;
					
					Time.timeScale = 1;
					loading_bool = true;
					Application.LoadLevel(Application.loadedLevel);
					
				}
			}
		}


		// Time-out is checked separately from crashes and is skipped once the level is cleared. It
		// uses the same menu (style 4) and retry (style 5) buttons as game over.
		if(seconds==0 && PlayerPrefs.GetString("clear")!="true")
		{
			main_bool = true;
			if(!loading_bool)
			{
				if(gameOverAd)
				{
					AdmobIntestritial_JavaScript.showInterstitial();
					gameOverAd=false;
				}
			
				GUI.DrawTexture(new Rect((Screen.width *0f), (Screen.height *0f), (Screen.width *1f), (Screen.height *1f)), gameover_bg);
				GUI.DrawTexture(new Rect(Screen.width*0.4f,Screen.height*0.775f,Screen.width*0.275f,Screen.height*0.15f), failed); 
				GUI.DrawTexture(new Rect(Screen.width*0.3f,Screen.height*0.16f,Screen.width*0.4f,Screen.height*0.1f), timeout_bg); 
				timeout_bool = true;
				acel.SetActive(false);
				right.SetActive(false);
				left.SetActive(false);
				break1.SetActive(false);
				Time.timeScale=0;
			
				if(GUI.Button(new Rect(SW*0.7f,SH*0.65f,SW*0.25f,SH*0.12f),"",guiSkin.customStyles[4]))
				{
					gameOverAd=true;
					Application.LoadLevel(0);
				}
				if(GUI.Button(new Rect(SW*0.7f,SH*0.8f,SW*0.25f,SH*0.12f),"",guiSkin.customStyles[5]))
				{
					gameOverAd=true;
					crashed_bol = false;
					score=0;
				
					Time.timeScale = 1;
					loading_bool = true;
					Application.LoadLevel(Application.loadedLevel);
				}
			}
		}

		// Level clear unlocks the next level's key, so scene N sets level(N+1)_unlock_bool and
		// scene 10 unlocks nothing. Unlike the failure screens, it does not set Time.timeScale to
		// 0. Buttons: style 4 goes to the menu, style 3 goes to the next level, style 5 retries.
		if (PlayerPrefs.GetString ("clear") == "true") {
			victory.SetActive(true);
			animatedbiker.SetActive(true);
			simplebiker.SetActive(false);
			GUI.contentColor = Color.red;
			if (!loading_bool) {
			GUI.DrawTexture(new Rect((Screen.width *0f), (Screen.height *0f), (Screen.width *1f), (Screen.height *1f)), levelwin_tex);
			GUI.DrawTexture(new Rect(Screen.width*0.4f,Screen.height*0.775f,Screen.width*0.275f,Screen.height*0.15f), clear);
			if(levelClearAd){
				AdmobIntestritial_JavaScript.showInterstitial();
				levelClearAd=false;}
			win_bool = true;
			main_bool = true;
			acel.SetActive(false);
			right.SetActive(false);
			left.SetActive(false);
			break1.SetActive(false);
			if (Application.loadedLevel == 1)
				PlayerPrefs.SetString ("level2_unlock_bool", "true");
			if (Application.loadedLevel == 2)										      
				PlayerPrefs.SetString ("level3_unlock_bool", "true");
			if (Application.loadedLevel == 3)
				PlayerPrefs.SetString ("level4_unlock_bool", "true");
			if (Application.loadedLevel == 4)
				PlayerPrefs.SetString ("level5_unlock_bool", "true");
			if (Application.loadedLevel == 5)
				PlayerPrefs.SetString ("level6_unlock_bool", "true");
			if (Application.loadedLevel == 6)
				PlayerPrefs.SetString ("level7_unlock_bool", "true");
			if (Application.loadedLevel == 7)
				PlayerPrefs.SetString ("level8_unlock_bool", "true");
			if (Application.loadedLevel == 8)
				PlayerPrefs.SetString ("level9_unlock_bool", "true");
			if (Application.loadedLevel == 9)
				PlayerPrefs.SetString ("level10_unlock_bool", "true");
			
			if(GUI.Button(new Rect(SW*0.7f,SH*0.8f,SW*0.25f,SH*0.12f),"",guiSkin.customStyles[4]))
			{	
				levelClearAd=true;
				Application.LoadLevel(0);
				loading_bool = true;
			}
			if(GUI.Button(new Rect(SW*0.7f,SH*0.5f,SW*0.25f,SH*0.12f),"",guiSkin.customStyles[3]))
			{
				levelClearAd=true;
				loading_bool = true;
				
				if (Application.loadedLevel == 1) {
					PlayerPrefs.SetString ("level2_unlock_bool", "true");
					Application.LoadLevel (2);}
				if (Application.loadedLevel == 2) {
					PlayerPrefs.SetString ("level3_unlock_bool", "true");
					Application.LoadLevel (3);}
				if (Application.loadedLevel == 3) {
					PlayerPrefs.SetString ("level4_unlock_bool", "true");
					Application.LoadLevel (4);}
				if (Application.loadedLevel == 4) {
					PlayerPrefs.SetString ("level5_unlock_bool", "true");
					Application.LoadLevel (5);}
				if (Application.loadedLevel == 5) {
					PlayerPrefs.SetString ("level6_unlock_bool", "true");
					Application.LoadLevel (6);}
				if (Application.loadedLevel == 6) {
					PlayerPrefs.SetString ("level7_unlock_bool", "true");
					Application.LoadLevel (7);}
				if (Application.loadedLevel == 7) {
					PlayerPrefs.SetString ("level8_unlock_bool", "true");
					Application.LoadLevel (8);}
				if (Application.loadedLevel == 8) {
					PlayerPrefs.SetString ("level9_unlock_bool", "true");
					Application.LoadLevel (9);}
				if (Application.loadedLevel == 9) {
					PlayerPrefs.SetString ("level10_unlock_bool", "true");
					Application.LoadLevel (10);}
			}
			if(GUI.Button(new Rect(SW*0.7f,SH*0.65f,SW*0.25f,SH*0.12f),"",guiSkin.customStyles[5]))
			{
				levelClearAd=true;
				loading_bool = true;
				Application.LoadLevel(Application.loadedLevel);
			}
				
			}
		}
		GUI.contentColor = Color.white;

		// The checkpoint and score labels are drawn every pass, under any screen.
		GUI.Label(new Rect(Screen.width*0.125f, Screen.height*0.215f, Screen.width*0.2f, Screen.height*0.2f), string.Empty + checkpoints,guiSkin.customStyles[1]);
		GUI.contentColor = Color.white;

		GUI.Label(new Rect(Screen.width*0.125f, Screen.height*0.315f, Screen.width*0.2f, Screen.height*0.2f), string.Empty + score,guiSkin.customStyles[1]);
		// Every control drawn after this point uses ControlSkin instead of the default skin.
		GUI.skin = ControlSkin;


		// Lap race result. First place shows the win box, and any other place shows the lose box
		// and freezes time. Button positions come from win_rect: on a 1280×720 screen, width/1.5 ≈
		// 427, height/0.85 ≈ 357, and the buttons are about 160×101 pixels.
		if(Laps.lapes){
			Rect win_rect = new Rect (Screen.width*0.25f,Screen.height*0.15f,Screen.width*0.5f,Screen.height*0.421f);
			print("laps completed.");
				if (MyPosition.Position == 1) {
					GUI.Box (new Rect(Screen.width*0.15f,Screen.height*0.25f,Screen.width*0.9f,Screen.height*0.5f), CarPositionWIN);
					if (GUI.Button (new Rect (win_rect.width/ 1.5f, win_rect.height / 0.85f, win_rect.width / 4, (win_rect.height / 3)), RestartGame)) {
						Time.timeScale = 1;
						isPause = false;
						lockControls = false;
						AudioListener.volume = 1;
						Application.LoadLevel (Application.loadedLevel);
					}
					if (GUI.Button (new Rect (win_rect.width / 0.85f, win_rect.height / 0.85f, win_rect.width / 4, (win_rect.height / 3)), MainMenu)){
						Time.timeScale = 1;
						lockControls = false;
						isPause = false;
						AudioListener.volume = 1;
						Application.LoadLevel (0);
					}
				} else {
					Time.timeScale = 0;
					print ("LOSE condition");

					GUI.Box (new Rect(Screen.width*0.15f, Screen.height*0.25f, Screen.width*0.9f,Screen.height*0.5f), CarPositionLOSE);
					if (GUI.Button (new Rect (win_rect.width/ 1.5f, win_rect.height / 0.85f, win_rect.width / 4,(win_rect.height / 3)), RestartGame)) {
						Time.timeScale = 1;
						isPause = false;
						lockControls = false;
						AudioListener.volume = 1;
						Application.LoadLevel (Application.loadedLevel);
					}
					if (GUI.Button (new Rect (win_rect.width / 0.85f, win_rect.height / 0.85f, win_rect.width / 4, (win_rect.height / 3)), MainMenu)){
						Time.timeScale = 1;
						lockControls = false;
						isPause = false;
						AudioListener.volume = 1;
						Application.LoadLevel (0);
					}
				}
		}
		
		Rect start_rect = new Rect (Screen.width*0.14f,Screen.height*0.11f,Screen.width*0.75f,Screen.height*0.521f);
		
		if (PlayerPrefs.GetString ("tilt") != "true")
				{
						
						
					}

		//Input control
		steerValue = 0;
			// Cleared on every pass so that lifting a finger drops its input. Only touches present
			// now can set the values again.
			forwardValue = 0;
			reverseValue = 0;
		// Covers both the touch branch and the tilt branch. Once LapCounter.CarLaps is above 1,
		// all three inputs stay 0.
		if(LapCounter.CarLaps <= 1)
		if(PlayerPrefs.GetString ("tilt") != "true")
		{
		// Later fingers override earlier ones. A finger that misses every button sets steer to 0,
		// so a finger on the left button followed by a stray touch at a higher index ends with no
		// steering.
		int fc = Input.touchCount;
		for(int fingerIndex=0;fingerIndex < fc;fingerIndex++){
			Touch t =Input.GetTouch(fingerIndex);

				//Left 
			if(btnLeft.HitTest(t.position))
				steerValue = -1.0f;

				//Right
			else if(btnRight.HitTest(t.position))
				steerValue = +1.0f;

				//Braking
			else if(brakeTexture.HitTest(t.position))
			{
				forwardValue = 0;
				reverseValue =1;
			}

				//Accelerating
			else if(accelerateTexture.HitTest(t.position))
			{
				forwardValue=1;
				reverseValue=0;
			}
			else
				steerValue=0;
		}
		}
		else
		{
			//Platform is Accelerometer so steering is done through Accelerometer.
			steerValue=Input.acceleration.x*3;

				//Braking and Accelerating is done through touch.
			int fc = Input.touchCount;
			// In tilt mode, steering comes from acceleration.x*3 just above, so a 0.2 tilt gives
			// 0.6 and anything past about 0.33 exceeds 1. Touches here only set the pedals.
			for(int fingerIndex=0;fingerIndex < fc;fingerIndex++){
				Touch t =Input.GetTouch(fingerIndex);
				if(brakeTexture.HitTest(t.position))
				{
					forwardValue = 0;
					reverseValue =1;
				}
					
				else if(accelerateTexture.HitTest(t.position))
				{
					forwardValue=1;
					reverseValue=0;
				}
			}
		}



		// The pause screen stops the countdown on every pass and shows at most one interstitial
		// per pause. Resume needs objects named "Main Camera" and "Sport Coupe" with AudioSource
		// components, because GameObject.Find returns null otherwise.
		if(isPause && main_bool==false && (PlayerPrefs.GetString("showoption")!="true"))
		{
			Time.timeScale=0;
			if(pauseAd)
			{
				AdmobIntestritial_JavaScript.showInterstitial();
				pauseAd=false;
			}
			GUI.DrawTexture(new Rect((Screen.width *0f), (Screen.height *0f), (Screen.width *1f), (Screen.height *1f)), pause_bg);
			timeactive_bol=false;
			GUI.DrawTexture(new Rect(Screen.width*0.4f,Screen.height*0.775f,Screen.width*0.275f,Screen.height*0.15f), paused); 
			if(GUI.Button(new Rect(SW*0.7f,SH*0.5f,SW*0.25f,SH*0.12f),"",guiSkin.customStyles[6]))
			{
				pauseAd=true;
				acel.SetActive(true);
				right.SetActive(true);
				left.SetActive(true);
				break1.SetActive(true);
				Time.timeScale = 1;
				isPause = false;
				lockControls = false;
				AudioListener.volume = 1;
				timeactive_bol=true;
				GameObject.Find ("Main Camera").GetComponent<AudioSource>().Play();
				GameObject.Find ("Sport Coupe").GetComponent<AudioSource>().Play();
			}
			if(GUI.Button(new Rect(SW*0.7f,SH*0.65f,SW*0.25f,SH*0.12f),"",guiSkin.customStyles[5]))
			{
				pauseAd=true;
				Time.timeScale = 1;
				isPause = false;
				lockControls = false;
				AudioListener.volume = 1;
				loading_bool = true;
				Application.LoadLevel(Application.loadedLevel);
			}	
			if(GUI.Button(new Rect(SW*0.7f,SH*0.8f,SW*0.25f,SH*0.12f),"",guiSkin.customStyles[4]))
			{
				Time.timeScale = 1;
				lockControls = false;
				isPause = false;
				AudioListener.volume = 1;
				loading_bool = true;
				Application.LoadLevel(0);
			}	
		}

		
		// Speed is the length of the velocity in the car's forward and right plane, ignoring
		// vertical motion. For example, a forward speed of 3 and a side speed of 4 give 5.
		CarControl		Car = getSelectedCar();

		Rect speedos_rect= ScrRect(0.25f, 0.89f, 0.35f, 0.2f);
		float		spd = new Vector2(Vector3.Dot(Car.GetComponent<Rigidbody>().velocity, Car.transform.forward), Vector3.Dot(Car.GetComponent<Rigidbody>().velocity, Car.transform.right)).magnitude;

		// After the fractional placement, the rectangle is shifted 350 pixels up and 20 right and
		// given a fixed 520×270 pixel size, whatever the screen resolution.
		speedos_rect.y -= 350;				
			
		speedos_rect.x += 20;
		speedos_rect.width = 520;
		speedos_rect.height = 270;


	}
}
