/*
 * Fades a light: if flashFlg is set, Start first switches the light off for flashTimer seconds,
 * then Update lowers its intensity by lighting per second while it is on.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Lighting : MonoBehaviour {
	
	public float lighting = 1;
	
	public Light lightPower;
	
	public bool flashFlg = false;
	
	public float flashTimer = 0.3f;
	System.Collections.IEnumerator Start() {
		
		lightPower = light;
		
		if (flashFlg == true) {
			
			lightPower.enabled = false;
			
			yield return new WaitForSeconds(flashTimer);
			
			lightPower.enabled = true;
		}
	}
	
	void Update() {
		
		// With lighting at 1, an intensity of 2 reaches zero after about two seconds.
		if (lightPower.intensity > 0 && lightPower.enabled == true) lightPower.intensity -= lighting*Time.deltaTime;
	}
}
