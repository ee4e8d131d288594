/*
 * Declares an empty component with no fields or callbacks.
 */
using UnityEngine;

[System.Serializable]
public class GameController : MonoBehaviour {
	
}
