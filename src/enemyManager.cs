/*
 * Enemies patrol along z, restart the first scene on seeing the player, and on click get tagged in
 * the scout view, which keeps them visible later, or killed in the sniper view.
 */
using UnityEngine;

public class enemyManager : MonoBehaviour {

	public float speed = 5;
	public bool tagged = false;
	public playerManager scout;
	public sniperManager snipe;
	public bool dead = false;
	public float start;
	public float end;

	public RaycastHit hit;

	// Use this for initialization
	void Start () {
		// Relies on gameManager.Awake having already created this list.
		GameObject.Find ("Main Camera").GetComponent<gameManager>().enemies.Add(this);
		scout = GameObject.Find ("Scout").GetComponent<playerManager> ();
		snipe = GameObject.Find ("SniperSpot").GetComponent<sniperManager> ();
	}

	// Update is called once per frame
	void Update () {
		if (dead)
				return;
		// With start 0, end 10 and speed 5 it moves +z until z reaches 10, then speed becomes -5
		// and it returns to 0.
		if (speed > 0) {
						if (this.transform.position.z < Mathf.Max(start,end)) {
				rigidbody.velocity = new Vector3 (0, 0, speed);
						} else {
								speed = speed * -1;
						}
		} else if (speed < 0) {
				if (this.transform.position.z > Mathf.Min(start,end)) {
						rigidbody.velocity = new Vector3 (0, 0, speed);
				} else {
						speed = speed * -1;
				}

		}

		// Only a first hit tagged PlayerCont counts, so any collider between the enemy and the
		// scout blocks sight.
		if(Physics.Raycast(this.transform.position,-this.transform.position + scout.transform.position, out hit)){
				if(hit.collider.gameObject.tag != "PlayerCont")
						return;
			print("player dead");
			Application.LoadLevel("_Scene_0");
		}
	}

	void OnMouseDown(){
		if (scout.enabled) {
						tagged = true;
				
		}else if (snipe.enabled) {
				rigidbody.freezeRotation = false;
				this.dead = true;
				this.gameObject.GetComponent<TrailRenderer>().enabled = true;
			rigidbody.AddForce(new Vector3(0,0,1000));
		}
}
}
