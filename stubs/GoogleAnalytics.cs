// Stand-in for the analytics plug-in: the one instance, made by the host and kept across loads; LogScreen
// prints the screen's name instead of sending it.
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour
{
	public static GoogleAnalytics instance;

	public void LogScreen(string title) => print("Analytics screen " + title);
}
