// Stand-in for the Unity engine (UnityEngine), part 3: components, input, screen, saved settings,
// GUI, sound, camera and ray casts. This is not Unity; it holds only the members that the game's
// scripts, the iTween replacement and the host program call. Nothing is drawn or heard: labels are
// recorded for the host, and sound is a playing flag.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>Moves by its velocity each frame unless kinematic; no gravity and no collisions.</summary>
	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;
		bool sleeping;
		public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;
		public void WakeUp() => sleeping = false;
		public void Sleep() => sleeping = true;
		public bool IsSleeping() => sleeping;
	}

	/// <summary>A box of the object's position ± localScale/2, for ray casts.</summary>
	public class Collider : Component { }

	public class Collision
	{
		public readonly GameObject gameObject;
		public Collision(GameObject other) { gameObject = other; }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Font : Object { }

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
		public Color color = Color.white;

		/// <summary>The object's position and scale are fractions of the screen, the inset is in pixels.</summary>
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			float w = Screen.width, h = Screen.height;
			return new Rect((p.x - s.x / 2) * w + pixelInset.x, (p.y - s.y / 2) * h + pixelInset.y,
				pixelInset.width + s.x * w, pixelInset.height + s.y * h);
		}

		public bool HitTest(Vector3 screenPosition) => GetScreenRect().Contains(screenPosition);
	}

	public enum FontStyle { Normal, Bold }

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public Font font;
		public GUIStyleState normal = new GUIStyleState();
		public int fontSize;
		public FontStyle fontStyle;
	}

	public static class GUI
	{
		/// <summary>Records the text among the labels drawn this frame.</summary>
		public static void Label(Rect position, string text, GUIStyle style) => Engine.labels.Add(text);
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = clip;
		public void Play(ulong delay) => Play();
		public void Stop() => isPlaying = false;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	/// <summary>A perspective camera looking along its forward axis; fieldOfView is vertical.</summary>
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public static Camera main => GameObject.Find("Main Camera")?.camera;

		float Tan => (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
		float Aspect => (float)Screen.width / Screen.height;

		public Ray ScreenPointToRay(Vector3 p) => new Ray(transform.position, transform.rotation *
			new Vector3((2 * p.x / Screen.width - 1) * Tan * Aspect, (2 * p.y / Screen.height - 1) * Tan, 1));

		public Vector3 WorldToScreenPoint(Vector3 point)
		{
			var l = Quaternion.Inverse(transform.rotation) * (point - transform.position);
			return new Vector3((l.x / (l.z * Tan * Aspect) + 1) * Screen.width / 2, (l.y / (l.z * Tan) + 1) * Screen.height / 2, l.z);
		}
	}

	public static class Physics
	{
		/// <summary>Hits the nearest active object with a Collider whose box the ray meets within distance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			float best = distance;
			foreach (var o in Engine.objects.Where(o => o.activeInHierarchy && o.GetComponent<Collider>()))
			{
				Vector3 centre = o.transform.position, half = o.transform.localScale / 2;
				float near = 0, far = best;
				for (int i = 0; i < 3 && near <= far; i++)
				{
					float d = ray.direction[i], low = centre[i] - half[i] - ray.origin[i], high = centre[i] + half[i] - ray.origin[i];
					if (Math.Abs(d) < 1e-6f)
					{
						if (low > 0 || high < 0) near = float.MaxValue;
						continue;
					}
					near = Math.Max(near, Math.Min(low / d, high / d));
					far = Math.Min(far, Math.Max(low / d, high / d));
				}
				if (near <= far)
				{
					best = near;
					hit.transform = o.transform;
				}
			}
			return hit.transform != null;
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum KeyCode { UpArrow, DownArrow, LeftArrow, RightArrow }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>Set by the host: the mouse, the touches and the keys held.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool multiTouchEnabled;
		public static Touch[] touches = new Touch[0];
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static bool held, pressedThisFrame;

		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
		public static bool GetKey(KeyCode key) => keys.Contains(key);
		public static bool GetMouseButton(int button) => held;
		public static bool GetMouseButtonDown(int button) => pressedThisFrame;

		public static void SetMouseButton(bool down)
		{
			pressedThisFrame = down && !held;
			held = down;
		}

		internal static void EndFrame() => pressedThisFrame = false;
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	/// <summary>Saved settings, kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
		public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
		public static void SetInt(string key, int value) => values[key] = value;
		public static void SetString(string key, string value) => values[key] = value;
		public static bool HasKey(string key) => values.ContainsKey(key);
		public static void DeleteAll() => values.Clear();
	}
}

namespace UnityEngine.SocialPlatforms
{
	/// <summary>Only so that the scripts' using of this namespace compiles.</summary>
	public interface ISocialPlatform { }
}
