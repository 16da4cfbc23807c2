/*
 * Runs a horizontal level carousel whose levels sit 8 units apart under LevelParent. The parent
 * slides so the focused level is centred, doubled in size, opaque and clickable, while the others
 * are faded and unclickable. The static LastLevel remembers the focus across scene loads, and
 * Start rebuilds the carousel from it. InputX makes moves and loads run one at a time.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class LevelScreenScript1 : MonoBehaviour
{
    
     
	public int BuntchNumber;
	
	public GameObject[] Levels;
	public int currntLevel;
	bool InputX;
	public float LevelMoveSpeed = .3f;
	public GameObject NextButton1;
	public GameObject PrvButton1;
	public Transform LevelParent;
	Color lessAlphaColor = new Color(1, 1, 1, 0.5f);
	Color OrignalColor = new Color(1, 1, 1, 1f);

	public static int LastLevel = 0;

	void Start ()
	{
		InputX = true;
		Levels [LastLevel].transform.localScale = new Vector3 (2f, 2f, 1f);
		Levels [LastLevel].GetComponent<Collider> ().enabled = true;
		Levels [LastLevel].GetComponent<SpriteRenderer> ().color = OrignalColor;
		currntLevel = LastLevel;
		// For LastLevel 3 the parent moves to x = -24, which puts level 3 where level 0 started.
		LevelParent.position = new Vector3 (LastLevel * -8, 0, 0);
		if (currntLevel == 0) {
			PrvButton1.GetComponent<SpriteRenderer> ().color = lessAlphaColor;
			PrvButton1.GetComponent<Collider> ().enabled = false;
			print ("next dissable");
		}

		// The two checks are independent, so with a single level both buttons are dimmed.
		if (currntLevel == Levels.Length - 1) {
			NextButton1.GetComponent<SpriteRenderer> ().color = lessAlphaColor;
			NextButton1.GetComponent<Collider> ().enabled = false;
			print ("next dissable");
		} 
	}

	void Update ()
	{
		if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel ("HomeScreen");
		}

	}

	public void LevelSelect (int LevelNumber)
	{
		LastLevel = currntLevel;
		// Scene build indices are offset by two from the level number, so LevelNumber 0 loads
		// index 2. The focused level is saved first so that returning restores it.
		StartCoroutine (GoToLevel (LevelNumber + 2));
	}


	public void NextButton ()
	{
		if (InputX) {
			StartCoroutine (ButtonManager (1));
		}

	}

	public void PrvButton ()
	{
		if (InputX) {
			StartCoroutine (ButtonManager (2));
		}

	}

	/// <summary>
	/// Index 1 moves forward and 2 moves back. Button states are set from the position before the
	/// move: moving forward from Levels.Length - 2 lands on the last level, so Next is dimmed, and
	/// moving back from 1 lands on 0, so Prev is dimmed.
	/// </summary>
	IEnumerator ButtonManager (int index)
	{
		InputX = false;
		SoundManager.instanse.PlayButtonSound (SoundClips.instanse.buttonClick2);
		if (index == 1) {
			if (currntLevel == Levels.Length - 2) {
				NextButton1.GetComponent<SpriteRenderer> ().color = lessAlphaColor;
				NextButton1.GetComponent<Collider> ().enabled = false;
				print ("next dissable");
			} else {
			
			
				NextButton1.GetComponent<SpriteRenderer> ().color = OrignalColor;
				NextButton1.GetComponent<Collider> ().enabled = true;

			}
			PrvButton1.GetComponent<SpriteRenderer> ().color = OrignalColor;
			PrvButton1.GetComponent<Collider> ().enabled = true;


			if (currntLevel < Levels.Length - 1) {
				Levels [currntLevel].transform.DOScale (Vector3.one, LevelMoveSpeed);
				Levels [currntLevel].GetComponent<Collider> ().enabled = false;
				Levels [currntLevel].GetComponent<SpriteRenderer> ().color = lessAlphaColor;
				LevelParent.DOMoveX (LevelParent.position.x - 8, LevelMoveSpeed);
				currntLevel++;
				Levels [currntLevel].transform.DOScale (new Vector3 (2f, 2f, 1f), LevelMoveSpeed);
				Levels [currntLevel].GetComponent<SpriteRenderer> ().color = OrignalColor;
				// The new level's collider is enabled only after the tween plus 0.1 s (0.4 s at
				// the default speed), so it can't be clicked mid-slide.
				yield return new WaitForSeconds (LevelMoveSpeed + 0.1f);
				Levels [currntLevel].GetComponent<Collider> ().enabled = true;

			}
		} else if (index == 2) {
			if (currntLevel == 1) {
				PrvButton1.GetComponent<SpriteRenderer> ().color = lessAlphaColor;
				PrvButton1.GetComponent<Collider> ().enabled = false;
				print ("next dissable");
			} else {
				PrvButton1.GetComponent<SpriteRenderer> ().color = OrignalColor;
				PrvButton1.GetComponent<Collider> ().enabled = true;

			}
			NextButton1.GetComponent<SpriteRenderer> ().color = OrignalColor;
			NextButton1.GetComponent<Collider> ().enabled = true;


			if (currntLevel > 0) {
				Levels [currntLevel].transform.DOScale (Vector3.one, LevelMoveSpeed);
				Levels [currntLevel].GetComponent<SpriteRenderer> ().color = lessAlphaColor;
				Levels [currntLevel].GetComponent<Collider> ().enabled = false;
				LevelParent.DOMoveX (LevelParent.position.x + 8, LevelMoveSpeed);
				currntLevel--;                                    
				// This scale tween uses a fixed 0.5 s rather than LevelMoveSpeed, so at the
				// default speed it is still running when the collider is re-enabled.
				Levels [currntLevel].transform.DOScale (new Vector3 (2f, 2f, 1f), 0.5f);
				Levels [currntLevel].GetComponent<SpriteRenderer> ().color = OrignalColor;
				yield return new WaitForSeconds (LevelMoveSpeed + 0.1f);
				Levels [currntLevel].GetComponent<Collider> ().enabled = true;




			}
		}
		InputX = true;
	}

	public void HomeButton ()
	{
		StartCoroutine (GoToLevel (1));
	}


	IEnumerator GoToLevel (int index)
	{
		// The interstitial is requested on every call, before the InputX check, so it shows even
		// when the load is ignored.
		AdMobScript._instanse.ShowIntertitsal ();
		if (InputX) {
			InputX = false;
			SoundManager.instanse.PlayButtonSound (SoundClips.instanse.buttonClick2);
			yield return new WaitForSeconds (0.5f);
			InputX = true;
			Application.LoadLevel (index);
		}
		yield return new WaitForSeconds (0f);

	}
}
