/*
 * Cycles the sprite colour through green, yellow and cyan, holding each for one second, for as
 * long as the object is active.
 */
using UnityEngine;
using System.Collections;

public class MoreGameButton : MonoBehaviour
{

	void Start ()
	{
	
		StartCoroutine (ColorChanger ());
	}

	IEnumerator ColorChanger ()
	{
		while (true) {
			GetComponent<SpriteRenderer> ().color = Color.green;
			yield return new WaitForSeconds (1f);
			GetComponent<SpriteRenderer> ().color = Color.yellow;
			yield return new WaitForSeconds (1f);
			GetComponent<SpriteRenderer> ().color = Color.cyan;
			yield return new WaitForSeconds (1f);
		}

	}

}
