using UnityEngine;

public class gameBegin : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Holding Enter starts the game by loading _Scene_0.
		if (Input.GetKey(KeyCode.Return) == true) {
			Application.LoadLevel("_Scene_0");
				}
	}
}
