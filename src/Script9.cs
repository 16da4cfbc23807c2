/*
 * Runs the same two-choice level flow as Script8, from the main button through the panel slide to
 * the collider-gated pick. Only the win animation and the rate message differ. On a win, Box2
 * shrinks away and Box1 slides into its place before the jail drops, which adds a 0.5 s step. It
 * relies on the static SoundManager and SoundClips instances having run Start.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;

using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Script9 : MonoBehaviour
{
    public GameObject MainButton;
    public GameObject Panel;
    public GameObject Camera;
    public Transform Box1;
    public Transform Box2;
    public TextMesh TextAnswer;
    public Transform jail;
    public Transform caseFailParent;
    public Transform tranChar1;
    public Transform tranChar2;
    /// <summary>
    /// Colour copy whose alpha the Wrong coroutine steps down; it is written back to the text on
    /// each step.
    /// </summary>
    Color temecolor;
    public GameObject LevelCompliteUi;
    void Start()
    {
        // Brings the main button to x = 0 over 0.3 s when the level starts.
        MainButton.transform.DOMoveX(0, 0.3f);

    }

    void Update()
    {

    }

    public void MainButtonClick()
    {
        SoundManager.instanse.PlayButtonSound(SoundClips.instanse.buttonClick2);
        MainButton.SetActive(false);
        Debug.Log("main button call");
        Panel.SetActive(true);
        StartCoroutine(PanelAnimation());
    }

    IEnumerator PanelAnimation()
    {
        Debug.Log("panule animation call");

        Panel.SetActive(true);
        // Brief pause after activating the panel, then the boxes move to x = −2.5 and x = 2.5.
        yield return new WaitForSeconds(0.1f);
        Box1.DOMoveX(-2.5f, 0.5f);

        Box2.DOMoveX(2.5f, 0.5f);

        yield return new WaitForSeconds(0.5f);
        // Picks become possible only after the 0.5 s wait lets the slide complete.
        Box1.GetComponent<Collider>().enabled = true;
        Box2.GetComponent<Collider>().enabled = true;
    }

    /// <summary>
    /// Only index 0 counts as right. The colliders go off before either coroutine starts, so no
    /// second pick lands while the result plays.
    /// </summary>
    public void ChouseRight(int index)
    {
        Box1.GetComponent<Collider>().enabled = false;
        Box2.GetComponent<Collider>().enabled = false;
        SoundManager.instanse.PlayButtonSound(SoundClips.instanse.buttonClick2);
        Debug.Log("chouse right call");
        if (index == 0)
        {
            Debug.Log("Right");
            TextAnswer.text = "Right";
            StartCoroutine(WinAnimation());
        }
        else
        {
            TextAnswer.text = "Wrong";
            StartCoroutine(Wrong());
        }
    }

    IEnumerator Wrong()
    {
        Debug.Log("win call");
        temecolor = TextAnswer.color;
        TextAnswer.transform.localScale = Vector3.zero;
        TextAnswer.text = "Wrong";
        // Grows the text from zero to 0.14 scale in 0.5 s; the 0.7 s wait covers that before the
        // fade begins.
        TextAnswer.transform.DOScale(new Vector3(0.14f, 0.14f, 1), 0.5f);
        yield return new WaitForSeconds(0.7f);
        // Alpha falls from 1 in steps of 0.1 every 0.05 s until it is no longer positive, about
        // half a second.
        float i = 1;
        while (i > 0)
        {
            temecolor.a = i;
            TextAnswer.color = temecolor;
            yield return new WaitForSeconds(0.05f);
            i -= 0.1f;


        }
        // After the fade the text is hidden and both boxes slide out to x = ±14.
        TextAnswer.gameObject.SetActive(false);

        Box1.DOMoveX(-14, 0.5f);
        Box2.DOMoveX(14, 0.5f);
        yield return new WaitForSeconds(0.5f);
        caseFailParent.gameObject.SetActive(true);
        // The fail group is shown from zero scale and grows to full size over 0.5 s.
        caseFailParent.localScale = Vector3.zero;
        caseFailParent.DOScale(Vector3.one, 0.5f);


    }

    IEnumerator WinAnimation()
    {
        Debug.Log("win call");
        yield return new WaitForSeconds(0.2f);
        // Unlike Script8, Box2 is the one removed here, and Box1 then moves to x = 2.5, where Box2
        // had stood.
        Box2.transform.DOScale(Vector3.zero, 0.5f);
        yield return new WaitForSeconds(0.5f);
        Box1.DOMoveX(2.5f, 0.5f);

        yield return new WaitForSeconds(0.5f);
        Box1.GetComponent<Collider>().enabled = false;
        Box2.GetComponent<Collider>().enabled = false;

        yield return new WaitForSeconds(0.2f);
        // The jail moves to (2.5, 0, −5) in 0.5 s; the sound follows 0.45 s later so it lands near
        // the end of the move.
        jail.DOMove(new Vector3(2.5f, 0, -5), 0.5f);
        // Sets effect volume to full before the jail sound; playback still depends on the sound
        // setting.
        SoundManager.instanse.Sfx.volume = 1;
        yield return new WaitForSeconds(0.45f);

        SoundManager.instanse.PlayOtherSound(SoundClips.instanse.jailSound);
        // The int overload of Random.Range never returns 2, so each character animation has a
        // one-in-two chance.
        if (Random.Range(0, 2) == 1)
        {
            tranChar1.DOMoveY(0, 0.5f);
        }
        else
        {
            tranChar2.DOMoveX(-3.75f, 0.5f);
        }
        Debug.Log("Level Complited");
        // The rate prompt is requested right away; the level-complete UI waits a further two
        // seconds.
        RateUs();

        yield return new WaitForSeconds(2);
        LevelCompliteUi.SetActive(true);
    }
    /// <summary>
    /// Plays the click sound and opens the rate popup with the title, this level's message and the
    /// store link.
    /// </summary>
    public void RateUs()
    {
        string AndroidLinkURL = "market://details?id=com.caltalia.criminalcasecrimefiles";
        string TextToDisplay = "If you enjoy Criminal Investigation Agent, please take a moment to rate it. Thanks for your support!";
        SoundManager.instanse.PlayButtonSound(SoundClips.instanse.buttonClick2);
        Debug.Log("please Rate US");
        AndroidRateUsPopUp.Create("Rate Us", TextToDisplay, AndroidLinkURL);
    }
}
