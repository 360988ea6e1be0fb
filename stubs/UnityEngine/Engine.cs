// Plain stand-in for Unity 3/4: the frame loop, time, input, cameras, physics and the static services.
// A host (example/) builds the objects, sets the input and calls Engine.Step once a frame.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		// Forgets every object, so that a host can build a new game in the same process.
		public static void Reset()
		{
			GameObject.all.Clear();
			behaviours.Clear();
			coroutines.Clear();
			Time.Reset();
			Input.Reset();
			Application.hasQuit = false;
		}

		// One frame: Start for new behaviours, Update, the coroutines, the animations, then LateUpdate (the renderer's turn).
		public static void Step(float delta)
		{
			Time.frameCount++;
			Time.deltaTime = delta * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in behaviours.ToArray())
			{
				if (Runs(b) && !b.started)
				{
					b.started = true;
					Invoke(b, "Start");
				}
			}
			Run("Update");
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.done)
					continue;
				if (c.owner.destroyed || !c.owner.gameObject.active)
					c.done = true;
				else if (c.Ready())
					c.Advance();
			}
			coroutines.RemoveAll(c => c.done);
			foreach (GameObject go in GameObject.all.ToArray())
			{
				Animation a = go.active ? go.animation : null;
				if (a != null)
					a.Advance(Time.deltaTime);
			}
			Run("LateUpdate");
			Input.EndFrame();
		}

		static bool Runs(MonoBehaviour b)
		{
			return !b.destroyed && b.enabled && b.gameObject.active;
		}

		static void Run(string message)
		{
			foreach (MonoBehaviour b in behaviours.ToArray())
			{
				if (Runs(b) && b.started)
					Invoke(b, message);
			}
			behaviours.RemoveAll(b => b.destroyed);
		}

		static void Invoke(MonoBehaviour b, string message)
		{
			MethodInfo m;
			if (!messages.TryGetValue((b.GetType(), message), out m))
			{
				m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
				messages[(b.GetType(), message)] = m;
			}
			if (m != null)
				Call(() => m.Invoke(b, null));
		}

		// Like Unity's console: an exception is printed with its stack and stops only this call.
		internal static object Call(Func<object> call)
		{
			try
			{
				return call();
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
			return null;
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
		public static int frameCount { get; internal set; }

		internal static void Reset()
		{
			time = 0;
			deltaTime = 0;
			timeScale = 1f;
			frameCount = 0;
		}
	}

	public enum KeyCode { Escape, Menu, P }

	// The host sets the mouse and the keys; Down and Up hold only in the frame of the change.
	public static class Input
	{
		static bool button, buttonDown, buttonUp;
		static readonly HashSet<string> keysDown = new HashSet<string>();

		public static Vector3 mousePosition { get; set; }

		public static void SetMouseButton(bool pressed)
		{
			buttonDown |= pressed && !button;
			buttonUp |= !pressed && button;
			button = pressed;
		}

		public static void PressKey(string name) { keysDown.Add(name.ToLowerInvariant()); }

		/// <summary>
		/// Only the left button (0) is tracked here, unlike Unity, which also reports buttons 1 and
		/// 2.
		/// </summary>
		public static bool GetMouseButtonDown(int b) { return b == 0 && buttonDown; }

		public static bool GetMouseButtonUp(int b) { return b == 0 && buttonUp; }

		public static bool GetKeyDown(string name) { return keysDown.Contains(name); }

		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key.ToString().ToLowerInvariant()); }

		internal static void EndFrame()
		{
			buttonDown = buttonUp = false;
			keysDown.Clear();
		}

		internal static void Reset()
		{
			EndFrame();
			button = false;
			mousePosition = new Vector3();
		}
	}

	public static class Screen
	{
		public static bool showCursor = true;
		/// <summary>
		/// Fixed at 1024 by 768 in this stub, unlike Unity, where width and height are read-only
		/// properties giving the real window size.
		/// </summary>
		public const int width = 1024, height = 768;
	}

	public static class Application
	{
		public static string dataPath { get; set; }
		public static bool hasQuit { get; internal set; }

		/// <summary>
		/// Here this only sets hasQuit and logs, unlike Unity, where it closes the built player.
		/// </summary>
		public static void Quit()
		{
			hasQuit = true;
			Debug.Log("Application.Quit");
		}
	}

	public static class Resources
	{
		/// <summary>
		/// Does nothing in this stub and returns nothing, unlike Unity, which unloads assets that
		/// nothing references and returns an AsyncOperation.
		/// </summary>
		public static void UnloadUnusedAssets() { }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }

		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }

		public static void LogError(object message) { Console.WriteLine("Error: " + message); }

		public static void LogException(Exception e) { Console.WriteLine("Exception: " + e); }
	}

	public static class Physics
	{
		// The nearest enabled box collider of an active object that the ray meets.
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			foreach (GameObject go in GameObject.all)
			{
				BoxCollider box = go.active ? go.GetComponent<BoxCollider>() : null;
				if (box == null || !box.enabled)
					continue;
				float d = Enter(ray, go.transform.position, box.size);
				if (d >= 0 && d <= distance && (hit.collider == null || d < hit.distance))
				{
					hit.collider = box;
					hit.distance = d;
				}
			}
			return hit.collider != null;
		}

		static float Enter(Ray ray, Vector3 center, Vector3 size)
		{
			float near = 0, far = float.MaxValue;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] c = { center.x, center.y, center.z }, s = { size.x / 2, size.y / 2, size.z / 2 };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-9)
				{
					if (Math.Abs(o[i] - c[i]) > s[i])
						return -1;
					continue;
				}
				float t1 = (c[i] - s[i] - o[i]) / d[i], t2 = (c[i] + s[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far ? near : -1;
		}
	}

	// A camera looks along +z from its position: perspective (fieldOfView, vertical) or orthographic (orthographicSize).
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public bool orthographic;
		public float orthographicSize = 1f;

		static float aspect { get { return (float)Screen.width / Screen.height; } }

		public static Camera main
		{
			get
			{
				GameObject go = GameObject.all.Find(g => g.active && g.tag == "MainCamera" && g.GetComponent<Camera>() != null);
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		float halfHeight(float depth)
		{
			return orthographic ? orthographicSize : depth * (float)Math.Tan(fieldOfView * Math.PI / 360);
		}

		public Ray ScreenPointToRay(Vector3 screen)
		{
			float vx = screen.x / Screen.width * 2 - 1, vy = screen.y / Screen.height * 2 - 1;
			Vector3 p = transform.position;
			if (orthographic)
				return new Ray(new Vector3(p.x + vx * orthographicSize * aspect, p.y + vy * orthographicSize, p.z), new Vector3(0, 0, 1));
			float h = halfHeight(1);
			return new Ray(p, new Vector3(vx * h * aspect, vy * h, 1));
		}

		public Vector3 WorldToViewportPoint(Vector3 world)
		{
			Vector3 d = world - transform.position;
			float h = halfHeight(d.z);
			return new Vector3((d.x / (h * aspect) + 1) / 2, (d.y / h + 1) / 2, d.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 viewport)
		{
			float h = halfHeight(viewport.z);
			return transform.position + new Vector3((viewport.x * 2 - 1) * h * aspect, (viewport.y * 2 - 1) * h, viewport.z);
		}
	}
}
