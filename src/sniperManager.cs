/*
 * Runs the sniper view: on each switch into it the camera is placed once, then orbits this spot
 * with the mouse.
 */
using UnityEngine;

public class sniperManager : MonoBehaviour {

	public bool enabled;
	public GameObject cam;
	public bool wasDis = true;
	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Main Camera");
	}
	
	// Update is called once per frame
	void Update () {
		if (enabled == false) {
			wasDis = true;
						return;
				}
		// wasDis is reset whenever the view is off, so the camera is repositioned on every
		// re-entry.
		if (wasDis) {
						Vector3 camtemp = this.transform.position;
						camtemp.z += 10;
						wasDis = false;
						cam.transform.position = camtemp;
						cam.transform.LookAt (new Vector3 (50f,0,0));
				}
		cam.transform.RotateAround (this.transform.position, Vector3.up, Input.GetAxis ("Mouse X")*.5f);
		cam.transform.RotateAround (this.transform.position, Vector3.left, Input.GetAxis ("Mouse Y")*.5f);
	}
}
