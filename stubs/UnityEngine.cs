// A plain stand-in for the Unity engine: what the scripts call, and the frame the host runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine;

public struct Vector3 {
	public float x, y, z;

	public Vector3 (float x, float y, float z) {
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
	public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
	public static Vector3 left { get { return new Vector3 (-1, 0, 0); } }

	public static Vector3 operator - (Vector3 a) {
		return a * -1;
	}

	public static Vector3 operator + (Vector3 a, Vector3 b) {
		return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
	}

	public static Vector3 operator * (Vector3 a, float d) {
		return new Vector3 (a.x * d, a.y * d, a.z * d);
	}

	public static implicit operator N.Vector3 (Vector3 v) {
		return new N.Vector3 (v.x, v.y, v.z);
	}

	public static implicit operator Vector3 (N.Vector3 v) {
		return new Vector3 (v.X, v.Y, v.Z);
	}

	public override string ToString () {
		return string.Format ("({0:F1}, {1:F1}, {2:F1})", x, y, z);
	}
}

public static class Mathf {
	public static float Max (float a, float b) {
		return Math.Max (a, b);
	}

	public static float Min (float a, float b) {
		return Math.Min (a, b);
	}
}

public class GameObject {
	public static List<GameObject> all = new List<GameObject> ();
	public string name;
	public string tag;
	public Transform transform = new Transform ();
	public List<Component> components = new List<Component> ();

	public GameObject (string name) {
		this.name = name;
		all.Add (this);
	}

	public Renderer renderer { get { return GetComponent<Renderer> (); } }

	public static GameObject Find (string name) {
		return all.Find (thing => thing.name == name);
	}

	public T GetComponent<T> () where T : Component {
		return components.OfType<T> ().FirstOrDefault ();
	}

	public T AddComponent<T> () where T : Component, new () {
		T part = new T ();
		part.gameObject = this;
		components.Add (part);
		return part;
	}

	/// <summary>
	/// An object where no script has the method gets no error here, unlike Unity's default, which
	/// reports a missing receiver.
	/// </summary>
	public void SendMessage (string methodName, params object[] args) {
		foreach (MonoBehaviour script in components.OfType<MonoBehaviour> ()) {
			script.Receive (methodName, args);
		}
	}
}

public class Transform {
	public Vector3 position;
	public Vector3 lossyScale = new Vector3 (1, 1, 1);
	public Vector3 forward = new Vector3 (0, 0, 1);

	public void LookAt (Vector3 worldPosition) {
		forward = N.Vector3.Normalize (-position + worldPosition);
	}

	public void RotateAround (Vector3 point, Vector3 axis, float angle) {
		N.Quaternion turn = N.Quaternion.CreateFromAxisAngle (axis, angle * MathF.PI / 180);
		position = point + (Vector3) N.Vector3.Transform (-point + position, turn);
		forward = N.Vector3.Transform (forward, turn);
	}
}

public class Component {
	public GameObject gameObject;

	public Transform transform { get { return gameObject.transform; } }
	public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }

	public T GetComponent<T> () where T : Component {
		return gameObject.GetComponent<T> ();
	}
}

public class MonoBehaviour : Component {
	public HashSet<string> received = new HashSet<string> ();

	public static void print (object message) {
		Console.WriteLine (message);
	}

	public void Receive (string message, params object[] args) {
		GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, args);
	}
}

public class Rigidbody : Component {
	public Vector3 velocity;
	public bool freezeRotation;

	public void AddForce (Vector3 force) {
		velocity = velocity + force * Engine.step;
	}
}

public class Renderer : Component {
	public bool enabled = true;
}

public class TrailRenderer : Renderer {
}

public class Light : Component {
	public bool enabled = true;
}

public class Collider : Component {
	public bool isTrigger;
	public List<Collider> touching = new List<Collider> ();

	public float radius { get { return transform.lossyScale.x / 2; } }
}

public struct RaycastHit {
	public Collider collider;
}

public static class Physics {
	public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo) {
		hitInfo = new RaycastHit ();
		float nearest = float.MaxValue;
		N.Vector3 ray = N.Vector3.Normalize (direction);
		// Triggers are skipped here, while Unity's Raycast hits them by default, and every
		// collider is tested as a sphere of radius half its x scale.
		foreach (Collider body in Engine.All<Collider> ().Where (body => !body.isTrigger)) {
			N.Vector3 toCentre = -origin + body.transform.position;
			float along = N.Vector3.Dot (toCentre, ray);
			// Not a number where the ray misses; below zero where it starts inside.
			float distance = along - MathF.Sqrt (body.radius * body.radius - toCentre.LengthSquared () + along * along);
			if (distance >= 0 && distance < nearest) {
				nearest = distance;
				hitInfo.collider = body;
			}
		}
		return hitInfo.collider != null;
	}
}

public enum KeyCode { Return, Alpha1, Alpha2, W, A, S, D }

public static class Input {
	public static HashSet<KeyCode> held, pressed;
	public static Dictionary<string, float> axes = new Dictionary<string, float> ();

	public static bool GetKey (KeyCode key) {
		return held.Contains (key);
	}

	public static bool GetKeyDown (KeyCode key) {
		return pressed.Contains (key);
	}

	public static float GetAxis (string axisName) {
		return axes.GetValueOrDefault (axisName);
	}
}

public static class Application {
	public static string loading;

	public static void LoadLevel (string name) {
		loading = name;
	}
}

public static class Engine {
	public const float step = 0.02f;

	public static IEnumerable<T> All<T> () {
		return GameObject.all.SelectMany (thing => thing.components.OfType<T> ());
	}

	public static void Wake () {
		foreach (string message in new string[] { "Awake", "Start" }) {
			foreach (MonoBehaviour script in All<MonoBehaviour> ()) {
				if (script.received.Add (message)) {
					script.Receive (message);
				}
			}
		}
	}

	public static void Frame () {
		Wake ();
		foreach (MonoBehaviour script in All<MonoBehaviour> ()) {
			script.Receive ("Update");
		}
		foreach (Rigidbody body in All<Rigidbody> ()) {
			body.transform.position = body.transform.position + body.velocity * step;
		}
		// Only the trigger's own object gets OnTriggerEnter here, and no Rigidbody is needed,
		// while Unity sends it to both objects and needs a Rigidbody on one; overlap means centre
		// distance below the summed radii.
		foreach (Collider trigger in All<Collider> ().Where (body => body.isTrigger)) {
			List<Collider> before = trigger.touching;
			trigger.touching = All<Collider> ().Where (body => body != trigger && N.Vector3.Distance (body.transform.position, trigger.transform.position) < body.radius + trigger.radius).ToList ();
			foreach (Collider other in trigger.touching.Except (before)) {
				trigger.gameObject.SendMessage ("OnTriggerEnter", other);
			}
		}
	}
}
