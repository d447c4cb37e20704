// Stand-in for the game engine's services and small components (namespace UnityEngine): scene loading, saved
// preferences, time, input, camera, sound, animation events, rigid bodies and navigation agents, plainly.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum RuntimePlatform { LinuxPlayer }

	public enum ForceMode { VelocityChange }

	public static class Application
	{
		public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;

		/// <summary>The scene loads at the end of the frame.</summary>
		public static void LoadLevel(int index) => Engine.pendingLevel = index;

		public static void LoadLevel(string name) => LoadLevel(Array.IndexOf(Engine.sceneNames, name));

		public static void OpenURL(string url) => Console.WriteLine("Open URL " + url);

		public static void Quit()
		{
			Console.WriteLine("The game quits");
			Engine.quit = true;
		}
	}

	/// <summary>Kept in a text file, a line a key, so that they last between runs: PLAYERPREFS_FILE names it.</summary>
	public static class PlayerPrefs
	{
		static string file => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt";

		public static Dictionary<string, string> All() => File.Exists(file)
			? File.ReadAllLines(file).Select(line => line.Split('\t', 2)).ToDictionary(pair => pair[0], pair => pair[1])
			: new Dictionary<string, string>();

		static string Get(string key) => All().TryGetValue(key, out var value) ? value : null;

		static void Set(string key, IConvertible value)
		{
			var all = All();
			all[key] = value.ToString(CultureInfo.InvariantCulture);
			File.WriteAllLines(file, all.Select(pair => pair.Key + "\t" + pair.Value));
		}

		public static int GetInt(string key, int defaultValue) => int.TryParse(Get(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out var v) ? v : defaultValue;
		public static float GetFloat(string key, float defaultValue) => float.TryParse(Get(key), NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : defaultValue;
		public static string GetString(string key, string defaultValue) => Get(key) ?? defaultValue;
		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetFloat(string key, float value) => Set(key, value);
		public static void SetString(string key, string value) => Set(key, value);
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime => 0.02f * timeScale;
	}

	/// <summary>Set by the host: the mouse, and button 0 (down for the frame after the press).</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool button, buttonDown;

		public static bool GetMouseButton(int index) => button;
		public static bool GetMouseButtonDown(int index) => buttonDown;
	}

	public class Camera : Component
	{
		public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		/// <summary>Over a screen of 800 by 480.</summary>
		public Vector3 ScreenToViewportPoint(Vector3 p) => new Vector3(p.x / 800, p.y / 480, p.z);
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip) => Console.WriteLine("Sound " + clip.name);
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Animation : Component
	{
		/// <summary>The method each clip's animation event calls, as the scene sets it.</summary>
		public readonly Dictionary<string, string> events = new Dictionary<string, string>();

		public void Play(string clip)
		{
			Console.WriteLine("Animation " + clip);
			if (events.TryGetValue(clip, out var method))
				gameObject.SendMessage(method);
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public void AddForce(Vector3 force, ForceMode mode) => velocity += force;
	}

	public class NavMeshAgent : Component
	{
		public Vector3 destination;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public static class WWW
	{
		public static string EscapeURL(string s) => Uri.EscapeDataString(s);
	}
}
