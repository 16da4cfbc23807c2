/*
 * Drives the home menu. On start it keeps punching the scale of a randomly chosen menu button.
 * Most of its public handlers play a click sound and then share, rate, toggle sound or load the
 * level screen. Escape presses add up, and the second one quits.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class HomeScreenScript : MonoBehaviour
{
	string url = "https://play.google.com/store/apps/details?id=com.caltalia.criminalcasecrimefiles";

	/// <summary>
	/// Escape presses are counted for the life of the scene and never reset, so any second press
	/// quits, not only a quick double press.
	/// </summary>
	int exitCount;

	public Transform[] Buttons;

	int randone;

	void Start ()
	{
	
		StartCoroutine (Efact ());

	}

	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			exitCount++;
			if (exitCount == 2) {
				print ("quit");
				Application.Quit ();
			}
		}
	}

	public void PlayButton ()
	{
		print ("Play");
		StartCoroutine (GoToLevel ());
	

	}

	public void ShareButton ()
	{


		AndroidSocialGate.StartShareIntent ("Share it With Your Frinds", "Let's Solve  The Criminal Case  \n" + url + "#Files " +
		" #CriminalCase @CrimeFiles " + " #CriminalCaseCrimeFiles", "");

		SoundManager.instanse.PlayButtonSound (SoundClips.instanse.buttonClick2);
		print ("share");

	}

	public void SoundButton ()
	{

		SoundManager.instanse.PlayButtonSound (SoundClips.instanse.buttonClick2);
		SoundManager.instanse.toggleSoundOnOff ();
		print ("Sound");

	}

	public void RateUs ()
	{
		const string storeUrl = "market://details?id=com.caltalia.criminalcasecrimefiles";
		string message = "If you enjoyCriminal Case Crime Files, please take a moment to rate it. Thanks for your support!";
		SoundManager.instanse.PlayButtonSound (SoundClips.instanse.buttonClick2);
		print ("please Rate US");
		AndroidRateUsPopUp.Create ("Rate Us", message, storeUrl);

	}

	public void RateButton ()
	{
		Application.OpenURL (url);
		print ("Rate");
	}




	/// <summary>
	/// The click sound plays first, and the half-second wait lets it be heard before the scene
	/// changes.
	/// </summary>
	IEnumerator GoToLevel ()
	{
		SoundManager.instanse.PlayButtonSound (SoundClips.instanse.buttonClick3);
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel ("LevelScreen2");

	}

	IEnumerator Efact ()
	{
		while (true) {
			// Random.Range with ints excludes its upper bound, so indices 0 to 3 are picked and
			// Buttons needs at least four entries. The pause between punches is a random 1.2 to 2
			// seconds.
			randone = Random.Range (0, 4);
			Buttons [randone].DOPunchScale (new Vector3 (.4f, .4f, 1f), 1f,10,1f);
			yield return new WaitForSeconds (Random.Range (1.2f, 2f));
		}
	}

	public void ButtonMoreGames ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=CaltaLia");
	}

}
