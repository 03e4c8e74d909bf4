// A plain stand-in of the Unity engine, which can't run here: only what the level's scripts and the
// example host call. Nothing is drawn; Engine.Frame plays Unity's frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public record struct Vector3(float x, float y, float z)
	{
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 way = target - current;
			return way.magnitude <= maxDistanceDelta ? target : current + way * (maxDistanceDelta / way.magnitude);
		}

		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Quaternion
	{
		public static Quaternion identity => default;
	}

	public class SerializeField : Attribute { }

	public record WaitForSeconds(float seconds);

	public static class Time
	{
		public static float time, deltaTime;
		public static float timeScale = 1f;
	}

	public class Object
	{
		public string name;

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var source = original as GameObject;
			// Unlike Unity, which copies the original's active state, every clone here starts
			// active, and components are copied shallowly, skipping the Transform.
			var clone = new GameObject(source.name + "(Clone)");
			clone.transform.position = position;
			foreach (var component in source.components.Skip(1))
				clone.Add((Component)component.MemberwiseClone());
			return clone as T;
		}

		/// <summary>
		/// A component passed here is silently dropped, since only GameObjects are removed, unlike
		/// Unity, which removes the component.
		/// </summary>
		public static void Destroy(Object obj, float t = 0) => Engine.doomed.Add((obj as GameObject, Time.time + t));
	}

	public class GameObject : Object
	{
		public string tag;
		public int layer;
		public bool activeSelf { get; private set; } = true;
		public readonly Transform transform;
		internal readonly List<Component> components = new();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

		internal Component Add(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			Engine.Send(component, "Awake");
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		/// <summary>
		/// Only the flag changes here; Unity also calls OnEnable or OnDisable.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;

		/// <summary>
		/// Inactive objects can be found here, unlike Unity, which returns only active ones.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.Find(o => o.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position;
		/// <summary>
		/// Does nothing here; Unity turns the transform to face the target.
		/// </summary>
		public void LookAt(Transform target) { }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) => Console.WriteLine(message);

		public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
	}

	public class Animator : Behaviour
	{
		public void Play(string stateName) { }
	}

	// A sphere of radius around its object.
	public class Collider : Component
	{
		public float radius = 0.5f;
	}

	public static class Physics
	{
		// True when the segment passes through a collider's sphere that holds neither end.
		public static bool Linecast(Vector3 start, Vector3 end) => Engine.Live.OfType<Collider>().Any(c =>
		{
			Vector3 line = end - start, centre = c.transform.position, toCentre = centre - start;
			float along = Math.Clamp((toCentre.x * line.x + toCentre.y * line.y + toCentre.z * line.z) / (line.magnitude * line.magnitude), 0, 1);
			return (start + line * along - centre).magnitude <= c.radius
				&& (start - centre).magnitude > c.radius && (end - centre).magnitude > c.radius;
		});
	}

	// The frame loop: the scene's objects, the running coroutines and the timed Destroy calls.
	public static class Engine
	{
		public static readonly List<GameObject> objects = new();
		internal static readonly List<(GameObject obj, float at)> doomed = new();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, float at)> routines = new();
		static readonly HashSet<MonoBehaviour> started = new();
		internal static IEnumerable<Component> Live => objects.Where(o => o.activeSelf).SelectMany(o => o.components);

		public static void Send(object target, string message, params object[] args) =>
			target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args);

		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		public static void Frame(float deltaTime)
		{
			Time.time += Time.deltaTime = deltaTime * Time.timeScale;
			foreach (var script in Live.OfType<MonoBehaviour>().Where(s => s.enabled).ToList())
			{
				if (started.Add(script))
					Send(script, "Start");
				Send(script, "Update");
			}
			foreach (var running in routines.ToList())
			{
				GameObject owner = running.owner.gameObject;
				if (!objects.Contains(owner) || !owner.activeSelf)
					routines.Remove(running);
				else if (Time.time >= running.at)
				{
					routines.Remove(running);
					Resume(running.owner, running.routine);
				}
			}
			foreach (var due in doomed.Where(d => Time.time >= d.at).ToList())
			{
				doomed.Remove(due);
				objects.Remove(due.obj);
			}
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public record struct Scene(string name, int buildIndex);

	// The build list and the callback that lays out a scene are set by the host.
	public static class SceneManager
	{
		public static string[] buildList;
		public static Action<string> layOut;
		static Scene active;

		public static Scene GetActiveScene() => active;

		public static void LoadScene(int sceneBuildIndex) => LoadScene(buildList[sceneBuildIndex]);

		public static void LoadScene(string sceneName)
		{
			// Loading happens at once here; Unity finishes a LoadScene in the next frame.
			Engine.objects.Clear();
			active = new(sceneName, Array.IndexOf(buildList, sceneName));
			layOut(sceneName);
		}
	}
}
