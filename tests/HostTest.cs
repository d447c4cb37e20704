using System;
using System.IO;
using UnityEngine;
using Xunit;

// The tests share the engine's statics, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the host afresh, with empty PlayerPrefs in a file of the test's own, and reads what it prints.</summary>
public abstract class HostTest : IDisposable
{
	readonly string prefs = Path.GetTempFileName();
	readonly StringWriter output = new StringWriter();

	protected HostTest()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
		Console.SetOut(output);
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Engine.quit = false;
		Host.Start();
	}

	/// <summary>Runs typed commands, as a user does, and returns what they printed.</summary>
	protected string Run(params string[] commands)
	{
		output.GetStringBuilder().Clear();
		foreach (var command in commands)
			Host.Run(command);
		return output.ToString();
	}

	protected static bool Shown(string name) => GameObject.Find(name) != null;

	protected static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

	protected static string Pref(string key) => PlayerPrefs.GetString(key, null);

	public void Dispose() => File.Delete(prefs);
}
