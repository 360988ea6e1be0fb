// Plain stand-in for Unity 3/4: the object model (objects, components, behaviours, transforms, colliders, messages).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o) { return o != null; }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object o) { return o is Object other && this == other; }

		public override int GetHashCode() { return base.GetHashCode(); }

		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public static void Destroy(Object o)
		{
			if (o == null)
				return;
			if (o is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToArray())
					Destroy(child.gameObject);
				go.transform.SetParent(null);
				GameObject.all.Remove(go);
				foreach (Component c in go.components)
					c.destroyed = true;
			}
			else if (o is Component c)
				c.gameObject.components.Remove(c);
			o.destroyed = true;
		}

		// Destroy here already acts at once.
		public static void DestroyImmediate(Object o) { Destroy(o); }
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		bool activeSelf = true;

		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			all.Add(this);
		}

		// Unity 4: an object is active when it and all its parents are; setting active sets only its own state.
		public bool active
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.active); }
			set { activeSelf = value; }
		}

		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach (Transform child in transform.children)
				child.gameObject.SetActiveRecursively(state);
		}

		public GameObject gameObject { get { return this; } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponent(Type type) { return components.Find(c => type.IsInstanceOfType(c)); }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b)
				Engine.behaviours.Add(b);
			return c;
		}

		// Like Unity, nothing is delivered to an inactive object; the method may take the value or nothing.
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			if (active)
			{
				foreach (Component c in components.ToArray())
				{
					MethodInfo m = Array.Find(c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic),
						mi => mi.Name == methodName && mi.GetParameters().Length <= 1);
					if (m == null)
						continue;
					received = true;
					object result = Engine.Call(() => m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { value }));
					if (result is IEnumerator routine && c is MonoBehaviour b)
						b.StartCoroutine(routine);
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		// Active objects only, by name or by a path such as "KimDialogClose/Chains".
		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			return all.Find(go => go.active && MatchesPath(go.transform, path));
		}

		static bool MatchesPath(Transform t, string[] path)
		{
			for (int i = path.Length - 1; i >= 0; i--, t = t.parent)
			{
				if (t == null || t.name != path[i])
					return false;
			}
			return true;
		}

		/// <summary>
		/// Any tag gives an array here, empty when no active object has it, unlike Unity, which
		/// throws for a tag that is not defined in the project.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return all.FindAll(go => go.active && go.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return gameObject.animation; } }
		public Collider collider { get { return gameObject.collider; } }
		public AudioSource audio { get { return gameObject.audio; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			gameObject.SendMessage(methodName, value, options);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { routine = routine, owner = this };
			c.Advance();
			if (!c.done)
				Engine.coroutines.Add(c);
			return c;
		}
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal bool done;
		internal int yieldFrame;
		internal float resumeTime;

		// Runs the routine up to its next yield; an exception is printed and ends only this coroutine.
		internal void Advance()
		{
			yieldFrame = Time.frameCount;
			try
			{
				if (!routine.MoveNext())
					done = true;
				else if (routine.Current is WaitForSeconds w)
					resumeTime = Time.time + w.seconds;
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				done = true;
			}
		}

		internal bool Ready()
		{
			if (routine.Current is WaitForSeconds)
				return Time.time >= resumeTime - 0.0001f;
			if (routine.Current is Coroutine child)
				return child.done;
			return Time.frameCount > yieldFrame;
		}
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 localPosition;
		public Quaternion localRotation = new Quaternion(0, 0, 0, 1);
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent { get { return parentTransform; } set { SetParent(value); } }

		/// <summary>
		/// The local position is kept as it is, so the world position shifts with the new parent,
		/// unlike Unity's parent setter, which keeps the world position and changes the local one.
		/// </summary>
		public void SetParent(Transform p)
		{
			if (parentTransform != null)
				parentTransform.children.Remove(this);
			parentTransform = p;
			if (p != null)
				p.children.Add(this);
		}

		// A plain stand-in: positions add up along the parents; rotation and scale do not move children.
		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>
		/// This is only the local rotation and ignores every parent's rotation, unlike Unity, whose
		/// rotation is in world space.
		/// </summary>
		public Quaternion rotation { get { return localRotation; } set { localRotation = value; } }

		public Transform FindChild(string name) { return children.Find(t => t.name == name); }

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	// An axis-aligned box around the object's position.
	public class BoxCollider : Collider
	{
		/// <summary>
		/// The default box here is one hundredth of a unit deep, unlike Unity, whose box on an
		/// object with no mesh is one unit deep.
		/// </summary>
		public Vector3 size = new Vector3(1, 1, 0.01f);
	}
}
