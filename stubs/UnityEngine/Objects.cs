// Stand-in for Unity's scene objects (UnityEngine): objects, components and their life cycle,
// only the members that the game's scripts and the example call. Engine drives it. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public enum PrimitiveType { Cube }
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		public string name;
		internal bool destroyed;

		public static Object Instantiate(Object original)
		{
			// Only a GameObject can be copied here; Unity also copies a component passed alone,
			// together with its object.
			GameObject source = (GameObject)original;
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.tag = source.tag;
			clone.layer = source.layer;
			clone.transform.position = source.transform.position;
			clone.transform.localScale = source.transform.localScale;
			// The copies wake together, once all of them are on the clone.
			clone.active = false;
			foreach (Component component in source.components)
			{
				if (!(component is Transform))
					clone.Attach((Component)component.MemberwiseClone());
			}
			// The clone always ends active; Unity keeps the original's active state.
			clone.SetActive(true);
			return clone;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = (GameObject)Instantiate(original);
			clone.transform.position = position;
			return clone;
		}

		public static void DestroyImmediate(Object obj)
		{
			if (obj.destroyed)
				return;
			obj.destroyed = true;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				// No OnDestroy is sent here, though Unity sends it to awoken scripts.
				foreach (Component component in go.components.ToArray())
				{
					if (go.active)
						Engine.Disable(component);
					component.destroyed = true;
				}
				Engine.objects.Remove(go);
			}
			else
			{
				Component component = (Component)obj;
				if (component.gameObject.active)
					Engine.Disable(component);
				component.gameObject.components.Remove(component);
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.kept = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool kept;
		internal bool prefab;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			Attach(component);
			return component;
		}

		internal void Attach(Component component)
		{
			component.gameObject = this;
			component.destroyed = false;
			components.Add(component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null)
			{
				behaviour.awoken = false;
				behaviour.started = false;
			}
			Engine.Wake(component);
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T)
					return (T)component;
			}
			return null;
		}

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		public void SetActive(bool value)
		{
			if (active == value)
				return;
			active = value;
			foreach (Component component in components.ToArray())
			{
				if (value)
					Engine.Wake(component);
				else
					Engine.Disable(component);
			}
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			SendMessage(methodName, null, options);
		}

		// Calls the method of that name, private ones included, on every MonoBehaviour of this object.
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component component in components.ToArray())
			{
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour != null && behaviour.Receive(methodName, value))
					received = true;
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			GameObject go = new GameObject(type.ToString());
			go.AddComponent<Renderer>();
			go.AddComponent<BoxCollider>();
			return go;
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(go => go.active && go.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.FindAll(go => go.active && go.CompareTag(tag)).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Transform parent;
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// Setting this sends no OnEnable or OnDisable, unlike Unity.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		// Calls this script's method of that name, if it has one; a method without a parameter
		// ignores the value.
		internal bool Receive(string methodName, object value)
		{
			for (Type type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
			{
				MethodInfo method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public
					| BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
				if (method == null)
					continue;
				try
				{
					method.Invoke(this, method.GetParameters().Length == 0 ? null : new object[] { value });
				}
				catch (TargetInvocationException e)
				{
					ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				}
				return true;
			}
			return false;
		}
	}

	public class Material : Object
	{
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		/// <summary>
		/// This is a plain field; Unity's material getter hands out a per-renderer copy whose name
		/// ends in " (Instance)".
		/// </summary>
		public Material material;
		// A unit mesh: the bounds are the transform's position and scale.
		public Bounds bounds { get { return new Bounds(transform.position, transform.localScale); } }
	}

	public class Collider : Component
	{
	}

	// A unit box scaled by its transform.
	public class BoxCollider : Collider
	{
	}
}
