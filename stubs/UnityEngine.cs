// Stand-in for the Unity engine: just the members that the scripts and the start call.
using System.Collections.Generic;
using static System.Reflection.BindingFlags;

namespace UnityEngine {
	public class GameObject {
		public string tag;
		public bool activeSelf = true, destroyed;
		List<Component> components = new();

		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public void SendMessage(string methodName, object value = null) {
			foreach (var component in components) {
				var method = component.GetType().GetMethod(methodName, Instance | Public | NonPublic);
				method?.Invoke(component, value == null ? null : new[] { value });
			}
		}
	}

	public class Component { public GameObject gameObject; }

	public class MonoBehaviour : Component {
		// Only marks it: the host calls it no more from the next frame.
		public static void Destroy(GameObject obj) { obj.destroyed = true; }
	}

	public class Collider2D : Component { }
	public class Collision2D { public GameObject gameObject; }
	public class SpriteRenderer : Component { public bool flipX; }

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	// A force acts for one physics step of 0.02 s on a mass of 1.
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public void AddForce(Vector2 force) { velocity.x += force.x * 0.02f; velocity.y += force.y * 0.02f; }
	}

	public class Animator : Component {
		Dictionary<string, bool> parameters = new();
		public void SetTrigger(string name) { parameters[name] = true; }
		public void ResetTrigger(string name) { parameters[name] = false; }
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public bool GetBool(string name) { return parameters.GetValueOrDefault(name); }
	}

	public class AudioSource : Component {
		public bool isPlaying;
		public void Play() { isPlaying = true; }
	}

	public enum KeyCode { A, D, S, W, Space, LeftArrow, RightArrow, UpArrow, DownArrow }

	public static class Input {
		static List<KeyCode> held = new(), before = held;

		public static void Hold(List<KeyCode> keys) {
			before = held;
			held = keys;
		}

		public static bool GetKey(KeyCode key) { return held.Contains(key); }

		/// <summary>
		/// buttonName is ignored: every button is Space pressed this line but not the last, unlike
		/// Unity, where the name picks a configured input.
		/// </summary>
		public static bool GetButtonDown(string buttonName) {
			return GetKey(KeyCode.Space) && !before.Contains(KeyCode.Space);
		}

		/// <summary>
		/// Gives -1, 0 or 1 straight from the keys, ignoring axisName, without the smoothing Unity
		/// applies to keyboard axes.
		/// </summary>
		public static float GetAxis(string axisName) {
			return (GetKey(KeyCode.D) || GetKey(KeyCode.RightArrow) ? 1 : 0) - (GetKey(KeyCode.A) || GetKey(KeyCode.LeftArrow) ? 1 : 0);
		}
	}

	public static class Debug {
		public static void Log(object message) { System.Console.WriteLine(message); }
	}

	public static class Application {
		public static bool quitting;
		public static void Quit() { quitting = true; }
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static string asked;
		public static void LoadScene(string sceneName) { asked = sceneName; }
	}
}
