// The start of the game: a console host that plays the engine's and the player's part. It loads scene 0,
// then reads one command a line from standard input; README lists the commands.
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// Runs until a command or the game sets quit, or standard input ends.
	/// </summary>
	public static void Main()
	{
		Start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Run(line);
	}

	public static void Start()
	{
		// Load calls build and prints from sceneNames, so both are set before it.
		Engine.sceneNames = Scenes.names;
		Engine.build = Scenes.Build;
		// Detached, the analytics object is neither marked destroyed nor cleared by Load, so the
		// static instance outlives every load.
		var analytics = new GameObject("GoogleAnalytics");
		GoogleAnalytics.instance = analytics.AddComponent<GoogleAnalytics>();
		Engine.Detach(analytics);
		Engine.Load(0);
	}

	public static void Run(string line)
	{
		// A quoted run is one word, quotes dropped and spaces kept: "Main Camera" gives Main
		// Camera.
		var words = Regex.Matches(line, "\"([^\"]*)\"|\\S+").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
		if (words.Length == 0)
			return;
		// A null argument makes int.Parse or float.Parse throw ArgumentNullException, which the
		// catch takes as an ArgumentException.
		var a = words.Skip(1).Concat(new string[3]).ToArray(); // a missing argument reads as null
		try
		{
			switch (words[0])
			{
				case "frames":
					for (int n = int.Parse(a[0]); n > 0 && !Engine.quit; n--)
						Engine.Frame();
					break;
				case "click":
					// Active runs pending Starts first; the frame afterwards applies any scene
					// load the handler asked for.
					Active(a[0]).SendMessage("OnClick");
					Engine.Frame();
					break;
				case "send":
					Active(a[0]).SendMessage(a[1], a[2]);
					Engine.Frame();
					break;
				case "hit":
					// Both names resolve before either message, so a missing one sends nothing.
					GameObject first = Active(a[0]), second = Active(a[1]);
					first.SendMessage("OnCollisionEnter", new Collision { gameObject = second });
					second.SendMessage("OnCollisionEnter", new Collision { gameObject = first });
					Engine.Frame();
					break;
				case "mouse":
					Input.mousePosition = new Vector3(float.Parse(a[0], CultureInfo.InvariantCulture), float.Parse(a[1], CultureInfo.InvariantCulture), 0);
					// Only with a third word: down sets held and pressed, any other word clears
					// both; buttonDown lasts until the next frame ends.
					if (a[2] != null)
						Input.button = Input.buttonDown = a[2] == "down";
					break;
				case "load":
					// load Menu gives 1; an unknown name gives -1 and fails the range check.
					int index = int.TryParse(a[0], out index) ? index : Array.IndexOf(Scenes.names, a[0]);
					if (index < 0 || index >= Scenes.names.Length)
						throw new ArgumentException("no scene " + a[0]);
					// Built at once with no frame, so the scene's Starts wait for a command that
					// runs one.
					Engine.Load(index);
					break;
				case "show":
					Console.WriteLine("Scene " + Engine.loadedLevel + " " + Scenes.names[Engine.loadedLevel] + ", time scale " + Time.timeScale + ", volume " + AudioListener.volume);
					foreach (var o in Engine.objects.Where(o => o.transform.parent == null).ToList())
						Show(o, "");
					break;
				case "prefs":
					foreach (var pair in PlayerPrefs.All())
						Console.WriteLine(pair.Key + " = " + pair.Value);
					break;
				case "quit":
					Engine.quit = true;
					break;
				default:
					throw new ArgumentException("unknown command " + words[0]);
			}
		}
		catch (Exception e) when (e is ArgumentException || e is FormatException)
		{
			// Other exceptions leave Run and end the host.
			Console.WriteLine("Error: " + e.Message);
		}
	}

	/// <summary>An object that the player's input can reach: as in the engine, the scene's new scripts have started first.</summary>
	static GameObject Active(string name)
	{
		Engine.Starts();
		return GameObject.Find(name ?? "") ?? throw new ArgumentException("no active object named " + name);
	}

	static void Show(GameObject o, string indent)
	{
		// A hidden object hides its whole subtree.
		if (!o.activeSelf)
			return;
		var t = o.transform;
		var line = indent + o.name + (o.tag == "Untagged" ? "" : " #" + o.tag) + " at " + t.position;
		// w is not checked: a rotation shows when any of x, y or z is nonzero.
		if (t.rotation.x != 0 || t.rotation.y != 0 || t.rotation.z != 0)
			line += " rotation " + t.rotation;
		if (o.GetComponent<UILabel>() is UILabel label)
			line += " label \"" + label.text + "\"";
		if (o.GetComponent<UISlider>() is UISlider slider)
			line += " slider " + slider.sliderValue.ToString("0.###", CultureInfo.InvariantCulture);
		if (o.rigidbody is Rigidbody body)
			line += " velocity " + body.velocity;
		if (o.GetComponent<NavMeshAgent>() is NavMeshAgent agent)
			line += " destination " + agent.destination;
		Console.WriteLine(line);
		foreach (var child in t.children)
			Show(child.gameObject, indent + "  ");
	}
}
