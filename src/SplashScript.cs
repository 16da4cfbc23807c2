/*
 * Splash screen that keeps the display awake, waits WaitTime seconds, then loads the scene at
 * build index 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SplashScript : MonoBehaviour {
	public float WaitTime;
    // Use this for initialization
    void Start () 
    {
		// The sleep timeout is a global Screen setting, so it stays in effect after the scene
		// change.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
        StartCoroutine(LoadLevel());
    }

    IEnumerator LoadLevel()
    {
        yield return new WaitForSeconds(WaitTime);
		Application.LoadLevel(1);
    }
}
