/*
 * Runs a three-second start countdown: timing falls by the frame time, and as it passes 3, 2 and 1
 * a sound plays and the matching number image replaces the previous one. Below 0.1 the Go sound
 * and image appear, and the three AI scripts and the player's CarControl are enabled. Past -1, the
 * static go_bool is raised for other scripts to read.
 */
using UnityEngine;

[System.Serializable]
public class Counter : MonoBehaviour {
	
	[System.NonSerialized]
	public static float time = 1;
	
	
	public GUITexture OneImage;
	public GUITexture TwoImage;
	public GUITexture ThreeImage;
	public GUITexture GoImage;
	private int seconds = 1;
	
	public AICarScript script1;
	public AICarScript script2;
	public AICarScript script3;
	public CarControl carScript;
	
	public AudioClip three;
	public AudioClip two;
	public AudioClip one;
	public AudioClip GoClip;
	
	
	[System.NonSerialized]
	public static bool go_bool = false;
	
	public float timing;
	public bool callAudio = true;
	
	
	public bool oneAudio = true;
	public bool twoAudio = true;
	public bool threeAudio = true;
	public bool goAudio = true;
	
	void Start() {
		go_bool = false;
		timing = 3;
		Time.timeScale = 1;
		
		
	}
	
	void Update() {
		
		// time is static and Start does not reset it, so it keeps growing across scenes.
		time += Time.deltaTime;
		seconds = (int)(time/1);
		
		timing -= Time.deltaTime;
		
		// Each step's flag keeps it to one frame, and a long frame that steps past its time still
		// runs it.
		if (timing < 3 && oneAudio){
			
			audio.PlayOneShot(three);
			ThreeImage.enabled = true;
			oneAudio = false;
		}
		
		if (timing < 2 && twoAudio){
			
			audio.PlayOneShot(two);
			ThreeImage.enabled = false;
			TwoImage.enabled = true;
			twoAudio = false;
		}
		
		if (timing < 1 && threeAudio){
			
			audio.PlayOneShot(one);
			TwoImage.enabled = false;
			OneImage.enabled = true;
			threeAudio = false;
		}
		
		if (timing < 0.1f && goAudio){			
			audio.PlayOneShot(GoClip);
			 script1.enabled = true;
			 script2.enabled = true;
			 script3.enabled = true;
			 carScript.enabled = true;
			OneImage.enabled = false;
			GoImage.enabled = true;
			goAudio = false;
		}
		
		if (timing < -1 && callAudio){
			go_bool = true;
			GoImage.enabled = false;
			callAudio = false;
			
		}
		
		
	}
}
