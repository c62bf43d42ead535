using UnityEngine;

public class clickManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Fires when this object's collider is clicked; only logs it.
	/// </summary>
	void OnMouseDown(){
		print ("click");


	}
}
