/*
 * Runs a timed hidden-object round. Clicks are raycast into the scene and matched by name against
 * five ObjectToFind slots. Each find hides the object, plays a particle and fades its panel icon.
 * After five finds the slots switch to the next listed objects, and after ten the completion
 * objects appear and input stops. If the countdown reaches zero first, the fail dialog opens.
 * Interstitials are requested every 40 seconds and at batch changes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainScript : MonoBehaviour
{
	public ParticleSystem ClickParticle;
	public ParticleSystem HintPArticle;
	public List<string> ObjectToFind;
	public float timer = 60f;
	public List<GameObject> ListOfObject;
	public GameObject[] panelObjects;
	public GameObject[] panelObjectPos;
	int objectCounter;
	public Transform PosXForPanel;
	public Transform panelBg;
	public TextMesh TimerText;
	public GameObject BlackBg;
	public GameObject script;
	public TextMesh HintText;
	public Image image1;

	void Start ()
	{
		Timer = GameObject.Find ("Timernew").GetComponent<TextMesh> ();
		ClickParticle = GameObject.Find ("ParticleComplite").GetComponent<ParticleSystem> ();
		HintPArticle = GameObject.Find ("HintPArticle").GetComponent<ParticleSystem> ();
		HintText.text = "Hint\n \n " + hint;
		// The first five search slots are filled from the first five listed objects, so both lists
		// need at least five entries.
		for (int i = 0; i < 5; i++) {
			ObjectToFind [i] = ListOfObject [i].name;
		}
		StartCoroutine (ObjectAnimation(1));
		StartCoroutine (ShowAds ());

	}

	float timer1 = 1.22f;
	public TextMesh Timer;
	int time;
	public GameObject caseFailDialog, BgPanel;
	bool isGameOver;
	RaycastHit hit;
	Ray ray;
	string hitObjectName;
	bool isEfactOn;
	void Update ()
	{
		// timer1 falls by 1/120 per second and is shown as floor(timer1 * 100). The display starts
		// at 122, drops one step every 1.2 s and reaches 0 after about 146 s.
		timer1 -= (1.0f / 120f) * Time.deltaTime;
		time = Mathf.FloorToInt (timer1 * 100);
		Timer.text = "Time \n \n " + time;

		// Each displayed value lasts about 1.2 s, so some frame hits this equality; the flag keeps
		// the warning from running again.
		if (time == 5 && !isEfactOn) {
		
			isEfactOn = true;
			Timer.GetComponent<ScalingScaleOut> ().enabled = true;
			Timer.color = Color.red;
		}

		if (time == 0 && !isGameOver) {
		
			isGameOver = true;
			CaseFailMEthod ();
		}

		if (isGameOver)
			return;
		
		if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel ("LevelScreen2");
		}



		if (Input.GetMouseButtonDown (0)) {
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);

			if (Physics.Raycast (ray, out hit)) {
				hitObjectName = hit.collider.name;
				print ("Hit ");
				for (int i = 0; i < 5; i++) {					
					if (hitObjectName.Equals (ObjectToFind [i])) {
						// A deactivated object takes no further raycast hits, so each object
						// counts once.
						hit.collider.gameObject.SetActive (false);
						ObjectClickAnmation (hit.collider.gameObject);
					}
				}

			} else {
			
				Handheld.Vibrate ();
			}

		}

		timer = timer - Time.deltaTime;
        
    
	}


	void ObjectClickAnmation (GameObject Hit)
	{
		ClickParticle.Stop ();
		SoundManager.instanse.PlayButtonSound (SoundClips.instanse.FindObject3);
		ClickParticle.gameObject.SetActive (false);
		ClickParticle.transform.position = Hit.transform.position + new Vector3 (0f, 0f, -1f);
		ClickParticle.gameObject.SetActive (true);
		ClickParticle.Play ();


		objectCounter++;

		for (int i = 0; i < panelObjects.Length; i++) {
		
			if (panelObjects [i].name.Equals (Hit.name)) {
				print ("Index Find");

				// Assigning through .material makes a copy for this renderer, so only the matched
				// icon fades to half alpha.
				panelObjects [i].GetComponent<Renderer> ().material.color = new Vector4 (1, 1, 1, 0.5f);
			}

		}

		if (objectCounter == 5) {

			StartCoroutine (ObjectAnimation (2));

			// Copies ListOfObject[5] onward into slots 0 onward; with ten objects, indices 5 to 9
			// fill slots 0 to 4.
			for (int i = 5; i < ListOfObject.Count; i++) {
			
				ObjectToFind [i - 5] = ListOfObject [i].name;

			}
		}


        
		if (objectCounter == 10) {

			StartCoroutine (ObjectAnimation (3));
		}
	}

	/// <summary>
	/// Index 1 slides the panel in with the first five icons. Index 2 lifts those icons 2 units
	/// above their markers and drops icons 5 onward into place. Index 3 raises the panel, lifts the
	/// later icons and shows the completion objects. The icons move one after another, a short wait
	/// apart.
	/// </summary>
	IEnumerator ObjectAnimation (int index)
	{
		yield return new WaitForSeconds (0.05f);
		if (index == 1) {
			print ("First Anmation");
			yield return new WaitForSeconds (.5f);

			panelBg.DOMoveY(4.3f,0.1f);
			yield return new WaitForSeconds (.1f);


			for (int i = 0; i < 5; i++) {

				panelObjects [i].transform.DOMoveY (panelObjectPos [i].transform.position.y, 0.1f);
				yield return new WaitForSeconds (0.08f);
			}

		} else if (index == 2) {

			AdMobScript._instanse.ShowIntertitsal ();

			print ("secound Anmation");

			yield return new WaitForSeconds (.1f);

			for (int i = 0; i < 5; i++) {

				panelObjects [i].transform.DOMoveY (panelObjectPos [i].transform.position.y + 2f, 0.1f);
				yield return new WaitForSeconds (0.08f);
			}
			yield return new WaitForSeconds (0.1f);



			yield return new WaitForSeconds (.1f);
			for (int i = 5; i < panelObjects.Length; i++) {
			
				panelObjects [i].transform.DOMoveY (panelObjectPos [i].transform.position.y, .1f);
				yield return new WaitForSeconds (0.08f);

			}


		
		}else if (index == 3) {

			AdMobScript._instanse.ShowIntertitsal ();

			yield return new WaitForSeconds (.4f);
			panelBg.DOMoveY (7f, .1f);

			yield return new WaitForSeconds (.1f);


			for (int i = 5; i < panelObjects.Length; i++) {
			
				panelObjects [i].transform.DOMoveY (panelObjectPos [i].transform.position.y + 2f, 0.1f);
				yield return new WaitForSeconds (0.1f);
			}
			BlackBg.SetActive (true);			
			script.SetActive (true);
			isGameOver = true;

		}


		yield return new WaitForSeconds (0.1f);
	}

	/// <summary>
	/// Retry reloads the current build index, Next loads the following index and LevelButton loads
	/// index 2, all through GoToLevel.
	/// </summary>
	public void RetertButton ()
	{
		StartCoroutine (GoToLevel (Application.loadedLevel));
	}

	public void LevelButton ()
	{

		StartCoroutine (GoToLevel (2));
	}

	public void NextLevelButton ()
	{
		StartCoroutine (GoToLevel (Application.loadedLevel + 1));

	}

	int hint = 2;
	public void ButtonHint ()
	{
		print ("Hint :");
		// With no hints left it returns before the sound plays, so the count never goes below
		// zero.
		if (hint == 0) {
			print ("Please Check Hint IS Zero");
			return;
		}

		SoundManager.instanse.PlayButtonSound (SoundClips.instanse.FindObject1);

		// Found objects are inactive and skipped, so the hint marks the earliest unfound object in
		// list order. A hint is spent even if no object is active.
		for (int i = 0; i < ListOfObject.Count; i++) {
			if (ListOfObject [i].activeSelf) {
			
				HintPArticle.Stop ();
				HintPArticle.gameObject.SetActive (false);
				HintPArticle.transform.position = ListOfObject [i].transform.position + new Vector3 (0f, 0f, -1f);
				HintPArticle.gameObject.SetActive (true);
				HintPArticle.Play (); 
				break;
			}
		}
		hint--;
		HintText.text = "Hint\n \n " + hint;
	}


	public void CaseFailMEthod ()
	{
		BgPanel.SetActive (true);
		caseFailDialog.SetActive (true);
	}

	public void ShareButton ()
	{
		AndroidSocialGate.StartShareIntent ("Share it With Your Frinds", "Let's Solve The Criminal Case  \n" + url, "");

		SoundManager.instanse.PlayButtonSound (SoundClips.instanse.buttonClick2);
		print ("share");

	}

	IEnumerator GoToLevel (int index)
	{

		print ("Level index " + index);
		SoundManager.instanse.Sfx.volume = 0.35f;
		SoundManager.instanse.PlayButtonSound (SoundClips.instanse.buttonClick3);
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel (index);


	}



	IEnumerator ShowAds ()
	{
		while (true) {
			// This loop runs for the life of the component, requesting an interstitial every 40
			// seconds.
			yield return new WaitForSeconds (40f);
			AdMobScript._instanse.ShowIntertitsal ();
		}

	}





	string url = "https://play.google.com/store/apps/details?id=com.caltalia.criminalcasecrimefiles";

}
