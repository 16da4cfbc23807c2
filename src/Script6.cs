/*
 * Plays one pick-the-right-box round. Clicking the main button opens the panel and slides both
 * boxes in, enabling their colliders only once they have arrived; ChouseRight disables them and
 * branches on the index. A right pick shrinks Box1 away, drops the jail at (2.5, 0, -5), animates
 * one of two characters, opens a rate prompt and later shows the level-complete UI. A wrong pick
 * fades a label and swaps the boxes for the fail panel.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class Script6 : MonoBehaviour {

	public GameObject MainButton, Panel, Camera;
	public Transform Box1, Box2;
	public TextMesh TextAnswer;
	public Transform jail,caseFailParent,tranChar1,tranChar2;
	private Color temecolor;
	public GameObject LevelCompliteUi;

	// Use this for initialization
	void Start () {
		MainButton.transform.DOMoveX (0f, 0.3f);
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void MainButtonClick()
	{
		SoundManager.instanse.PlayButtonSound(SoundClips.instanse.buttonClick2);
		MainButton.SetActive (false);
		Debug.Log ("main button call");
		Panel.SetActive (true);
		StartCoroutine (PanelAnimation());
	}
	IEnumerator PanelAnimation()
	{
		Debug.Log ("panule animation call");
		Panel.SetActive (true);
		yield return new  WaitForSeconds(0.1f);
		Box1.DOMoveX (-2.5f, 0.5f);
		Box2.DOMoveX (2.5f, 0.5f);
		yield return new  WaitForSeconds(0.5f);
		Box1.GetComponent<Collider> ().enabled = true;
		Box2.GetComponent<Collider> ().enabled = true;
	}

	public void ChouseRight(int index)
	{
		Box1.GetComponent<Collider> ().enabled = false;
		Box2.GetComponent<Collider> ().enabled = false;
		SoundManager.instanse.PlayButtonSound(SoundClips.instanse.buttonClick2);
		Debug.Log ("chouse right call");
		// Only index 0 wins; any other value is treated as wrong.
		if (index == 0) {
			Debug.Log ("Right");
			TextAnswer.text = "Right";
			StartCoroutine (WinAnimation());
		} else {
			TextAnswer.text = "Wrong";
			StartCoroutine (Wrong());
		}
	}

	IEnumerator Wrong()
	{
		Debug.Log ("win call");
		temecolor = TextAnswer.color; 
		TextAnswer.transform.localScale = Vector3.zero;
		TextAnswer.text = "Wrong";
		TextAnswer.transform.DOScale (new Vector3 (0.14f, 0.14f , 1), 0.5f);
		yield return new  WaitForSeconds(0.7f);
		float cd = 1;
		// The loop lowers alpha from 1 by 0.1 every 0.05 s, roughly ten steps or half a second. It
		// uses the cached color, so only the transparency changes.
		while(cd > 0)
		{
			temecolor.a = cd;
			TextAnswer.color = temecolor;
			yield return new  WaitForSeconds(0.05f);
			cd -= 0.1f;
		}
		TextAnswer.gameObject.SetActive (false);
		Box1.DOMoveX (-14, 0.5f);
		Box2.DOMoveX (14f, 0.5f);
		yield return new  WaitForSeconds(0.5f);
		caseFailParent.gameObject.SetActive (true);
		caseFailParent.localScale = Vector3.zero;
		caseFailParent.DOScale (Vector3.one, 0.5f);
	}

	IEnumerator WinAnimation()
	{
		Debug.Log ("win call");
		yield return new  WaitForSeconds(0.2f);
		// Here Box1 itself scales to zero and nothing moves to X 2.5, so the jail lands on the
		// spot Box2 slid into.
		Box1.transform.DOScale (Vector3.zero, 0.5f);
		yield return new  WaitForSeconds(0.5f);
		Box1.GetComponent<Collider> ().enabled = false;
		Box2.GetComponent<Collider> ().enabled = false;
		yield return new  WaitForSeconds(0.2f);
		jail.DOMove(new Vector3(2.5f,0,-5f), 0.5f);
		SoundManager.instanse.Sfx.volume = 1f;
		// The sound is delayed 0.45 s so it plays as the 0.5 s jail tween is about to finish.
		yield return new  WaitForSeconds(0.45f);
		SoundManager.instanse.PlayOtherSound(SoundClips.instanse.jailSound);

		if(Random.Range(0,2) == 1)
		{
			tranChar1.DOMoveY (0f, 0.5f);	
		}else
		{
			tranChar2.DOMoveX (-3.75f, 0.5f);	
		}

		Debug.Log ("Level Complited");
		// The rate prompt opens at once, about 2 s before the level-complete UI.
		RateUs();
		yield return new  WaitForSeconds(2f);
		LevelCompliteUi.SetActive (true);

	}

	public void RateUs()
	{
		string appPlayeUrl = "market://details?id=com.caltalia.criminalcasecrimefiles";
		string message = "If you enjoyCriminal Case Crime Files, please take a moment to rate it. Thanks for your support!";
		SoundManager.instanse.PlayButtonSound(SoundClips.instanse.buttonClick2);
		Debug.Log ("please Rate US");
		AndroidRateUsPopUp.Create("Rate Us", message, appPlayeUrl);
	}

}
