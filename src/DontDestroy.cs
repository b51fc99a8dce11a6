using UnityEngine;

/// <summary>
/// Keeps this object alive across scene loads.
/// </summary>
public class DontDestroy : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
		// Called in Start, so it applies from the first frame after the object is created.
		DontDestroyOnLoad (gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
