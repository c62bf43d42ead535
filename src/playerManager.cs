/*
 * Drives the scout with WASD and keeps the camera following it while its enabled flag is set.
 */
using UnityEngine;

public class playerManager : MonoBehaviour {

	public float speed = 5;
	public float sensitivity = .5f;
	public GameObject cam;
	/// <summary>
	/// This field hides the inherited Behaviour.enabled, so Unity keeps calling Update and the
	/// check there does the pausing.
	/// </summary>
	public bool enabled = true;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Main Camera");
		// A player at (0,1,0) with y scale 1 puts the camera at (-5,4,0), looking back at the
		// player.
		Vector3 camTemp = Vector3.zero;
		camTemp.z = this.transform.position.z;
		camTemp.y = this.transform.position.y + (this.transform.lossyScale.y * 3);
		camTemp.x = this.transform.position.x - 5;
		cam.transform.position = camTemp;
		cam.transform.LookAt (this.transform.position);

	}
	
	// Update is called once per frame
	void Update () {
		if (enabled == false)
				return;
		Vector3 camTemp = Vector3.zero;
		camTemp.z = this.transform.position.z;
		camTemp.y = this.transform.position.y + (this.transform.lossyScale.y * 3);
		camTemp.x = this.transform.position.x - 5;
		cam.transform.position = camTemp;
		cam.transform.LookAt (this.transform.position);
		Vector3 newV  = rigidbody.velocity;
		// Only y is kept, so gravity still acts; opposite keys cancel out.
		newV.x = 0;
		newV.z = 0;
		if (Input.GetKey (KeyCode.W)) {
			newV.x += speed;
		}
		if (Input.GetKey (KeyCode.S)) {
			newV.x -= speed;
		} 
		if (Input.GetKey (KeyCode.A)) {
			newV.z += speed;
		}
		if (Input.GetKey (KeyCode.D)) {
			newV.z -= speed;
		} 
		rigidbody.velocity = newV;

	}
}
