// Stand-in for the Unity engine, which can't run here: only the members that Solvilix's scripts and its start
// (examples/Play) call, each doing what Unity does with it, plus what the start and the tests need in Unity's place:
// SceneManager.buildList and SceneManager.loaded, Engine.Frame, and PlayerPrefs.path.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Gone at once, with its children: no further messages or Invokes.
		public static void Destroy (GameObject obj)
		{
			if (obj == null || obj.destroyed)
				return;
			obj.destroyed = true;
			obj.scene.objects.Remove (obj);
			foreach (var anak in obj.scene.objects.Where (o => o.transform.parent == obj.transform).ToList ())
				Destroy (anak);
		}

		public static GameObject Instantiate (GameObject original)
		{
			return Instantiate (original, original.transform.position, original.transform.rotation, null);
		}

		// Prefabs are blank placeholders: the copy is the object alone, in its parent's scene or else in scene 0.
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation, Transform parent)
		{
			var salinan = new GameObject (original.name + "(Clone)");
			salinan.transform.position = position;
			salinan.transform.rotation = rotation;
			salinan.transform.parent = parent;
			salinan.scene = parent != null ? parent.gameObject.scene : SceneManager.loaded[0];
			salinan.scene.objects.Add (salinan);
			return salinan;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
	}

	public class GameObject : Object
	{
		public readonly Transform transform;
		public Scene scene { get; internal set; }
		public bool activeSelf { get; private set; } = true;
		internal bool destroyed;
		internal readonly List<Component> components = new List<Component> ();

		// Made while a scene loads, it belongs to that scene; made at any other time, it is a prefab in no scene.
		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			scene = SceneManager.loading;
			scene?.objects.Add (this);
		}

		public bool activeInHierarchy => !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive (bool value)
		{
			activeSelf = value;
			if (value)
				Engine.Wake ();
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			var komponen = new T { gameObject = this };
			components.Add (komponen);
			return komponen;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		public void Invoke (string methodName, float time)
		{
			Engine.invokes.Add ((Time.time + time, this, methodName));
		}

		internal void Send (string message)
		{
			GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
		}
	}

	// Runs the scripts of the loaded scenes as Unity's player loop does, one frame of 0.02 s a call.
	public static class Engine
	{
		internal static readonly List<(float due, MonoBehaviour script, string method)> invokes = new List<(float, MonoBehaviour, string)> ();

		static List<MonoBehaviour> Scripts ()
		{
			return SceneManager.loaded.SelectMany (s => s.objects).SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
		}

		// Awake for each script whose object is active and that has not had it yet.
		internal static void Wake ()
		{
			foreach (var skrip in Scripts ())
				if (!skrip.awoken && skrip.gameObject.activeInHierarchy) {
					skrip.awoken = true;
					skrip.Send ("Awake");
				}
		}

		// FixedUpdate, Update, the Invokes that are due, then Start for the scripts that are new, before the frame is shown.
		public static void Frame ()
		{
			Time.time += Time.deltaTime;
			var skrip = Scripts ().Where (s => s.started).ToList ();
			foreach (var pesan in new[] { "FixedUpdate", "Update" })
				foreach (var s in skrip)
					if (s.gameObject.activeInHierarchy)
						s.Send (pesan);
			foreach (var panggil in invokes.Where (p => p.due <= Time.time).OrderBy (p => p.due).ToList ()) {
				invokes.Remove (panggil);
				if (!panggil.script.gameObject.destroyed)
					panggil.script.Send (panggil.method);
			}
			for (MonoBehaviour baru; (baru = Scripts ().Find (s => s.awoken && !s.started && s.gameObject.activeInHierarchy)) != null;) {
				baru.started = true;
				baru.Send ("Start");
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = new Quaternion (0, 0, 0, 1);
		public Transform parent;

		// Along its own axes.
		public void Translate (Vector3 translation)
		{
			position = position + rotation * translation;
		}

		// Degrees about its own axes: z, then x, then y.
		public void Rotate (Vector3 eulers)
		{
			rotation = rotation * Quaternion.AngleAxis (eulers.y, new Vector3 (0, 1, 0))
				* Quaternion.AngleAxis (eulers.x, new Vector3 (1, 0, 0)) * Quaternion.AngleAxis (eulers.z, new Vector3 (0, 0, 1));
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		static Vector3 Cross (Vector3 a, Vector3 b) => new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

		internal Vector3 RotatedBy (Quaternion q)
		{
			var u = new Vector3 (q.x, q.y, q.z);
			var t = Cross (u, this) * 2f;
			return this + t * q.w + Cross (u, t);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion AngleAxis (float angle, Vector3 axis)
		{
			double setengah = angle * Math.PI / 360, panjang = Math.Sqrt (axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
			var s = (float) (Math.Sin (setengah) / panjang);
			return new Quaternion (axis.x * s, axis.y * s, axis.z * s, (float) Math.Cos (setengah));
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) => new Quaternion (
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
			a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator * (Quaternion rotation, Vector3 point) => point.RotatedBy (rotation);
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime => 0.02f;
	}

	public static class Random
	{
		static readonly System.Random acak = new System.Random ();

		public static int Range (int minInclusive, int maxExclusive) => acak.Next (minInclusive, maxExclusive);
	}

	// Kept in a file as on a device: read on first use, written by Application.Quit.
	public static class PlayerPrefs
	{
		static Dictionary<string, double> nilai;

		public static string path
		{
			get;
			set {
				field = value;
				nilai = null;
			}
		} = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify), "Solvilix", "PlayerPrefs");

		static Dictionary<string, double> Nilai ()
		{
			if (nilai == null)
				nilai = File.Exists (path) ? File.ReadAllLines (path).Select (b => b.Split ('='))
					.ToDictionary (b => b[0], b => double.Parse (b[1], CultureInfo.InvariantCulture)) : new Dictionary<string, double> ();
			return nilai;
		}

		public static int GetInt (string key) => (int) Nilai ().GetValueOrDefault (key);
		public static float GetFloat (string key) => (float) Nilai ().GetValueOrDefault (key);
		public static void SetInt (string key, int value) => Nilai ()[key] = value;
		public static void SetFloat (string key, float value) => Nilai ()[key] = value;

		public static void Save ()
		{
			Directory.CreateDirectory (Path.GetDirectoryName (Path.GetFullPath (path)));
			File.WriteAllLines (path, Nilai ().Select (n => n.Key + "=" + n.Value.ToString (CultureInfo.InvariantCulture)));
		}
	}

	public static class Application
	{
		public static event Action quitting;

		public static void Quit ()
		{
			PlayerPrefs.Save ();
			quitting?.Invoke ();
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Additive }

	public class Scene
	{
		public string name;
		public readonly List<GameObject> objects = new List<GameObject> ();
	}

	public static class SceneManager
	{
		// From the start: each build index's scene name and what creates its objects.
		public static (string name, Action build)[] buildList;
		public static readonly List<Scene> loaded = new List<Scene> ();
		internal static Scene loading;

		public static void LoadScene (int sceneBuildIndex, LoadSceneMode mode)
		{
			loading = new Scene { name = buildList[sceneBuildIndex].name };
			loaded.Add (loading);
			buildList[sceneBuildIndex].build ();
			loading = null;
			Engine.Wake ();
		}

		public static void UnloadScene (string sceneName)
		{
			var scene = loaded.Find (s => s.name == sceneName);
			if (scene == null)
				return;
			loaded.Remove (scene);
			foreach (var benda in scene.objects.ToList ())
				Object.Destroy (benda);
		}
	}
}
