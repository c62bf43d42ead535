using UnityEngine;

public class finishLevel : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Only a PlayerCont collider wins, which restarts at _Scene_0.
	/// </summary>
	void OnTriggerEnter(Collider coll){
		if (coll.gameObject.tag == "PlayerCont") {
			print ("You are Winner");
			Application.LoadLevel("_Scene_0");
				}
	}
}
