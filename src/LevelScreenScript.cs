/*
 * Handles a screen of button groups: Next and Prev hide the current group in Buntchs and show its
 * neighbour, while Escape or Home returns to the home scene.
 */
using UnityEngine;

public class LevelScreenScript : MonoBehaviour
{

	void Start ()
	{
	}

	void Update ()
	{
		if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel ("HomeScreen");
		}
	}

	public void LevelSelect (int LevelNumber)
	{
		Application.LoadLevel ("" + LevelNumber);
	}

	public int BuntchNumber;

	public GameObject[] Buntchs;

	public void NextButton ()
	{

		// The bound of 2 keeps BuntchNumber within 0 to 2, so three groups are expected.
		if (BuntchNumber < 2) {
			Buntchs [BuntchNumber].SetActive (false);
			BuntchNumber++;
			Buntchs [BuntchNumber].SetActive (true);
		}



	}

	public void PrvButton ()
	{
		if (BuntchNumber > 0) {
			Buntchs [BuntchNumber].SetActive (false);
			BuntchNumber--;
			Buntchs [BuntchNumber].SetActive (true);
		}

	}

	public void HomeButton ()
	{
		Application.LoadLevel ("HomeScreen");
	}



}
