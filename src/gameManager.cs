/*
 * Switches between the scout and sniper views on keys 1 and 2, toggling both controllers and enemy
 * visibility.
 */
using UnityEngine;
using System.Collections.Generic;

public class gameManager : MonoBehaviour {

	public List<enemyManager> enemies;
	public playerManager scout;
	public sniperManager snipe;

	// Use this for initialization
	void Awake () {
		// Done in Awake so the list exists before each enemy's Start adds itself.
		enemies = new List<enemyManager>();
		scout = GameObject.Find ("Scout").GetComponent<playerManager> ();
		snipe = GameObject.Find ("SniperSpot").GetComponent<sniperManager> ();
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Alpha2)) {
						foreach (enemyManager enemy in enemies) {
								// Tagged enemies keep their renderer and light, so only enemies
								// tagged in the scout view show to the sniper.
								if (!enemy.tagged){
										enemy.gameObject.renderer.enabled = false;
										enemy.GetComponent<Light>().enabled = false;
								}
						}
						scout.enabled = false;
						snipe.enabled = true;
		} else if (Input.GetKeyDown (KeyCode.Alpha1)) {
			foreach (enemyManager enemy in enemies) {
				enemy.gameObject.renderer.enabled = true;
				enemy.GetComponent<Light>().enabled = true;
				
			}
			scout.enabled = true;
			snipe.enabled = false;
		}
	}
}
