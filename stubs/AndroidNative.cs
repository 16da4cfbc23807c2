// Stand-in for the Android native plug-in's share intent and rate-us dialog (not the plug-in
// itself): each prints the line that stands for what the device would show.
using System;

public static class AndroidSocialGate
{
	public static void StartShareIntent (string caption, string message, string subject) =>
		Console.WriteLine ("share: " + caption + " | " + message.Replace ("\n", "\\n"));
}

public class AndroidRateUsPopUp
{
	public static AndroidRateUsPopUp Create (string title, string message, string url)
	{
		Console.WriteLine ("rate us: " + title + " | " + message + " | " + url);
		return new AndroidRateUsPopUp ();
	}
}
