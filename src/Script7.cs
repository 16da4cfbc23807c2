/*
 * Plays one pick-the-right-box round. Start brings in the main button, whose click opens the panel
 * and slides the boxes in; ChouseRight turns off the box colliders so only one pick is taken.
 * Index 0 runs WinAnimation, which shrinks Box2, moves Box1 to its spot, drops the jail there and
 * shows the level-complete UI after 2 s. Any other index runs Wrong, which fades a label and
 * reveals the fail panel.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class Script7 : MonoBehaviour {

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
		// The 0.5 s wait matches the slide tweens, so the boxes become clickable only once they
		// stop.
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
		while(cd > 0)
		{
			temecolor.a = cd;
			TextAnswer.color = temecolor;
			yield return new  WaitForSeconds(0.05f);
			// With cd stepping through 1, 0.9, 0.8 and so on every 0.05 s, the label fades over
			// about half a second.
			cd -= 0.1f;
		}
		TextAnswer.gameObject.SetActive (false);
		Box1.DOMoveX (-14, 0.5f);
		Box2.DOMoveX (14f, 0.5f);
		yield return new  WaitForSeconds(0.5f);
		// The fail panel is reset to scale zero before the tween, so it grows from nothing to full
		// size.
		caseFailParent.gameObject.SetActive (true);
		caseFailParent.localScale = Vector3.zero;
		caseFailParent.DOScale (Vector3.one, 0.5f);
	}

	IEnumerator WinAnimation()
	{
		Debug.Log ("win call");
		yield return new  WaitForSeconds(0.2f);
		Box2.transform.DOScale (Vector3.zero, 0.5f);
		yield return new  WaitForSeconds(0.5f);
		Box1.DOMoveX (2.5f, 0.5f);
		yield return new  WaitForSeconds(0.5f);
		Box1.GetComponent<Collider> ().enabled = false;
		Box2.GetComponent<Collider> ().enabled = false;
		yield return new  WaitForSeconds(0.2f);
		jail.DOMove(new Vector3(2.5f,0,-5f), 0.5f);
		SoundManager.instanse.Sfx.volume = 1f;
		yield return new  WaitForSeconds(0.45f);
		SoundManager.instanse.PlayOtherSound(SoundClips.instanse.jailSound);

		// Random.Range(0, 2) returns 0 or 1, choosing between the two character animations with
		// equal odds.
		if(Random.Range(0,2) == 1)
		{
			tranChar1.DOMoveY (0f, 0.5f);	
		}else
		{
			tranChar2.DOMoveX (-3.75f, 0.5f);	
		}

		Debug.Log ("Level Complited");
		yield return new  WaitForSeconds(2f);
		LevelCompliteUi.SetActive (true);

	}
}
