// A plain stand-in for the part of Unity's UnityEngine namespace that src/ calls; Unity itself is not rebuilt.
using System;
using System.Collections;
using System.Collections.Generic;
using NumericsQuaternion = System.Numerics.Quaternion;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b) {
			return a + b * -1;
		}

		public static Vector3 operator *(Vector3 a, float d) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		/// <summary>
		/// A zero vector gives NaN components here, where Unity returns the zero vector.
		/// </summary>
		public Vector3 normalized {
			get { return this * (1 / Distance(this, new Vector3())); }
		}

		public static float Distance(Vector3 a, Vector3 b) {
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
			return a + (b - a) * Math.Clamp(t, 0f, 1f);
		}

		public override string ToString() {
			return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Quaternion {
		NumericsQuaternion q;

		internal Quaternion(NumericsQuaternion q) {
			this.q = q;
		}

		public static Quaternion LookRotation(Vector3 forward) {
			float yaw = (float)Math.Atan2(forward.x, forward.z);
			float pitch = (float)-Math.Asin(forward.normalized.y);
			return new Quaternion(NumericsQuaternion.CreateFromYawPitchRoll(yaw, pitch, 0));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) {
			return new Quaternion(NumericsQuaternion.Slerp(a.q, b.q, t));
		}
	}

	public static class Time {
		public static float time, deltaTime;
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public class ParticleEmitter {
		public bool emit = true;
	}

	public class ParticleSystem {
		public bool enableEmission;
	}

	public class GameObject {
		static Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
		public Transform transform;
		public ParticleEmitter particleEmitter = new ParticleEmitter();
		public ParticleSystem particleSystem = new ParticleSystem();

		public GameObject(string name) {
			transform = AddComponent<Transform>();
			objects[name] = this;
		}

		/// <summary>
		/// An unknown name throws KeyNotFoundException here, where Unity returns null; a repeated
		/// name keeps only the latest object.
		/// </summary>
		public static GameObject Find(string name) {
			return objects[name];
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			return component;
		}
	}

	public class Component {
		public GameObject gameObject;
		public AudioSource audio = new AudioSource();

		public Transform transform {
			get { return gameObject.transform; }
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = new Quaternion(NumericsQuaternion.Identity);
	}

	public class AudioSource {
		public void PlayOneShot(AudioClip clip) {
			Console.WriteLine("PlayOneShot " + clip.name);
		}
	}

	public class AudioClip {
		public string name;
	}

	public class Collider {
	}

	public class WaitForSeconds {
		public float time;

		public WaitForSeconds(float seconds) {
			time = Time.time + seconds;
		}
	}

	public class MonoBehaviour : Component {
		static List<IEnumerator> waiting = new List<IEnumerator>();

		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext()) {
				waiting.Add(routine);
			}
		}

		public static void ResumeCoroutines() {
			foreach (IEnumerator routine in waiting.ToArray()) {
				// Every yield must be a WaitForSeconds: a yield return null throws here, where
				// Unity resumes the coroutine on the next frame.
				if (Time.time >= ((WaitForSeconds)routine.Current).time && !routine.MoveNext()) {
					waiting.Remove(routine);
				}
			}
		}
	}

	public struct Rect {
		/// <summary>
		/// The arguments are dropped here, unlike Unity's Rect, which keeps them.
		/// </summary>
		public Rect(float x, float y, float width, float height) {
		}
	}

	public static class GUI {
		public static string clicked;

		public static bool Button(Rect position, string text) {
			return text == clicked;
		}
	}

	public static class Application {
		public static void LoadLevel(string name) {
			Console.WriteLine("Loaded level " + name);
		}
	}
}
