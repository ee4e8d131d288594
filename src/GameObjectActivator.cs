/*
 * Switches on three assigned GameObjects whenever any collider enters this object's trigger; later
 * entries reactivate them with no further effect.
 */
using UnityEngine;

[System.Serializable]
public class GameObjectActivator : MonoBehaviour {
	
	public GameObject @object;
	public GameObject object2;
	public GameObject object3;
	void Start() {
	}
	
	void Update() {
	}
	
	void OnTriggerEnter( Collider colision ) {
		@object.SetActive(true);
		object2.SetActive(true);
		object3.SetActive(true);
		
	}	
}
