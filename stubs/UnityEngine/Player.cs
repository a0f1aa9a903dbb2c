// Stand-in for the Unity player (UnityEngine): Engine is the host's side, which the example
// drives (scenes, frames, the mouse); the rest are the engine services that the game's scripts
// call, only the members they use. Not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Engine
	{
		// The mouse as the host sets it between frames.
		public static Vector3 mousePosition;
		public static bool mouseHeld;
		internal static bool mouseHeldLastFrame;
		// Set by Application.Quit.
		public static bool quit;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static Action[] s_Scenes;
		internal static int pendingLevel = -1;
		static bool s_Loading;
		static readonly List<Component> s_Sleeping = new List<Component>();

		// Forgets everything a former boot left and registers the builders of scenes 0, 1, ...
		public static void Boot(params Action[] scenes)
		{
			foreach (GameObject go in objects.ToArray())
				Object.DestroyImmediate(go);
			s_Scenes = scenes;
			pendingLevel = -1;
			quit = false;
			mouseHeld = false;
			mouseHeldLastFrame = false;
		}

		// An object kept out of every scene, for Instantiate to copy.
		public static GameObject Prefab(string name)
		{
			GameObject go = new GameObject(name);
			objects.Remove(go);
			go.prefab = true;
			return go;
		}

		public static void Frame()
		{
			if (pendingLevel >= 0)
				LoadLevel();
			foreach (MonoBehaviour behaviour in Running())
			{
				if (!behaviour.started && !behaviour.destroyed)
				{
					behaviour.started = true;
					behaviour.Receive("Start", null);
				}
			}
			foreach (MonoBehaviour behaviour in Running())
			{
				if (behaviour.started && !behaviour.destroyed && behaviour.gameObject.active)
					behaviour.Receive("Update", null);
			}
			mouseHeldLastFrame = mouseHeld;
		}

		static List<MonoBehaviour> Running()
		{
			List<MonoBehaviour> running = new List<MonoBehaviour>();
			foreach (GameObject go in objects)
			{
				foreach (Component component in go.components)
				{
					MonoBehaviour behaviour = component as MonoBehaviour;
					if (go.active && behaviour != null && behaviour.enabled && behaviour.awoken)
						running.Add(behaviour);
				}
			}
			return running;
		}

		static void LoadLevel()
		{
			int level = pendingLevel;
			pendingLevel = -1;
			foreach (GameObject go in objects.ToArray())
			{
				if (!go.kept)
					Object.DestroyImmediate(go);
			}
			Console.WriteLine("scene: " + level);
			// As Unity loads a scene's fields before waking it, the scripts wake once it is built.
			s_Loading = true;
			s_Scenes[level]();
			s_Loading = false;
			foreach (Component component in s_Sleeping.ToArray())
				Wake(component);
			s_Sleeping.Clear();
		}

		// Awake, then OnEnable, once the script is on an active object of a scene.
		internal static void Wake(Component component)
		{
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour == null || behaviour.destroyed || component.gameObject.prefab || !component.gameObject.active)
				return;
			if (s_Loading)
			{
				s_Sleeping.Add(component);
				return;
			}
			if (!behaviour.awoken)
			{
				behaviour.awoken = true;
				behaviour.Receive("Awake", null);
			}
			if (behaviour.enabled)
				behaviour.Receive("OnEnable", null);
		}

		internal static void Disable(Component component)
		{
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null && behaviour.awoken && behaviour.enabled)
				behaviour.Receive("OnDisable", null);
		}
	}

	public static class Application
	{
		// The level loads at the start of the next frame.
		public static void LoadLevel(int index)
		{
			Engine.pendingLevel = index;
		}

		public static void LoadLevelAsync(int index)
		{
			LoadLevel(index);
		}

		public static void Quit()
		{
			Engine.quit = true;
		}
	}

	public static class Screen
	{
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
	}

	public static class Time
	{
		public static float deltaTime { get { return 0.02f; } }
	}

	public static class Input
	{
		public static Vector3 mousePosition { get { return Engine.mousePosition; } }

		public static bool GetMouseButton(int button)
		{
			return button == 0 && Engine.mouseHeld;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && Engine.mouseHeld && !Engine.mouseHeldLastFrame;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && !Engine.mouseHeld && Engine.mouseHeldLastFrame;
		}
	}

	// Orthographic only, unrotated, looking along +z: the one camera the game sets up.
	public class Camera : Behaviour
	{
		public bool orthographic;
		public float orthographicSize = 5f;

		public static Camera main
		{
			get
			{
				GameObject go = Engine.objects.Find(o => o.active && o.CompareTag("MainCamera"));
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		public static Camera mainCamera { get { return main; } }

		float UnitsPerPixel { get { return 2f * orthographicSize / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3(eye.x + (position.x - Screen.width / 2f) * UnitsPerPixel,
				eye.y + (position.y - Screen.height / 2f) * UnitsPerPixel, eye.z + position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3((position.x - eye.x) / UnitsPerPixel + Screen.width / 2f,
				(position.y - eye.y) / UnitsPerPixel + Screen.height / 2f, position.z - eye.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0f)), new Vector3(0f, 0f, 1f));
		}
	}

	public static class Physics
	{
		// The nearest box collider of an active object that the ray meets within the distance.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			float nearest = distance;
			foreach (GameObject go in Engine.objects)
			{
				BoxCollider collider = go.GetComponent<BoxCollider>();
				if (!go.active || collider == null)
					continue;
				float enter = 0f;
				float exit = nearest;
				for (int axis = 0; axis < 3 && enter <= exit; axis++)
				{
					float low = go.transform.position[axis] - Math.Abs(go.transform.localScale[axis]) / 2f;
					float high = low + Math.Abs(go.transform.localScale[axis]);
					float origin = ray.origin[axis];
					float direction = ray.direction[axis];
					if (direction == 0f)
					{
						if (origin < low || origin > high)
							exit = -1f;
						continue;
					}
					float t1 = (low - origin) / direction;
					float t2 = (high - origin) / direction;
					enter = Math.Max(enter, Math.Min(t1, t2));
					exit = Math.Min(exit, Math.Max(t1, t2));
				}
				if (enter <= exit)
				{
					nearest = enter;
					hitInfo.collider = collider;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public static class LayerMask
	{
		// The built-in layers and the project's own.
		public static int NameToLayer(string layerName)
		{
			switch (layerName)
			{
				case "Default": return 0;
				case "TransparentFX": return 1;
				case "Ignore Raycast": return 2;
				case "Water": return 4;
				case "UI": return 5;
				case "commonui2d": return 8;
			}
			return -1;
		}
	}

	public static class Resources
	{
		// Resources/NAME.wav beside the program, or null.
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".wav");
			return File.Exists(file) ? new AudioClip { name = path } : null;
		}
	}
}
