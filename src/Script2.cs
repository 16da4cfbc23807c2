/*
 * Runs a one-step quiz level. It first plays an intro on the object held in the Camera field, then
 * slides in two answer boxes. A pick of index 0 wins, jailing a character and showing the rate
 * popup and the level-complete UI. Any other index shows "Wrong" and the fail panel. Box colliders
 * are enabled only once the boxes are in place, and disabled again as soon as a pick arrives.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
public class Script2 : MonoBehaviour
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
    public GameObject LevelCompliteUi;
    


    void Start()
    {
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
        yield return new WaitForSeconds(0.1f);
        // The Camera field holds a GameObject, not a Unity camera. It moves to y = 0, stays 2 s,
        // then shrinks to zero, and the boxes arrive about 1 s after that.
        Camera.transform.DOMoveY(0, 0.5f);
        yield return new WaitForSeconds(2f);
        Camera.transform.DOScale(Vector3.zero, 0.5f);
        yield return new WaitForSeconds(1f);
        Box1.DOMoveX(-2.5f, 0.5f);
        Box2.DOMoveX(2.5f, 0.5f);
        yield return new WaitForSeconds(0.5f);
        Box1.GetComponent<Collider>().enabled = true;
        Box2.GetComponent<Collider>().enabled = true;
        
    }

    Color temecolor;
    /// <summary>
    /// Index 0 counts as right and any other value as wrong. Disabling both colliders here stops a
    /// second pick during either sequence.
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

    /// <summary>
    /// Pops the "Wrong" text up to scale 0.14 and fades it in about ten 0.05 s alpha steps. It then
    /// moves both boxes off to x = ±14 and grows the fail panel from zero.
    /// </summary>
    IEnumerator Wrong()
    {
        Debug.Log("win call");
        temecolor = TextAnswer.color;
        TextAnswer.transform.localScale = Vector3.zero;
        TextAnswer.text = "Wrong";
        TextAnswer.transform.DOScale(new Vector3(0.14f, 0.14f, 1f), 0.5f);
        yield return new WaitForSeconds(0.7f);
        for (float j = 1f; j > 0f; j -= 0.1f)
        {
            temecolor.a = j;
            TextAnswer.color = temecolor;
            yield return new WaitForSeconds(0.05f);
        }
        TextAnswer.gameObject.SetActive(false);

        Box1.DOMoveX(-14f, 0.5f);
        Box2.DOMoveX(14f, 0.5f);
        yield return new WaitForSeconds(0.5f);
        caseFailParent.gameObject.SetActive(true);

        caseFailParent.localScale = Vector3.zero;
        caseFailParent.DOScale(Vector3.one, 0.5f);

    }
    /// <summary>
    /// Only Box1 leaves, to x = -14, and Box2 stays in view. The jail then moves to (2.5, 0, -5),
    /// and its sound plays 0.45 s later at full effects volume.
    /// </summary>
    IEnumerator WinAnimation()
    {
        Debug.Log("win call");
        yield return new WaitForSeconds(0.2f);
        Box1.GetComponent<Collider>().enabled = false;
        Box2.GetComponent<Collider>().enabled = false;
        yield return new WaitForSeconds(0.5f);
        Box1.DOMoveX(-14f, 0.5f);
        yield return new WaitForSeconds(0.2f);

        jail.DOMove(new Vector3(2.5f, 0, -5), 0.5f);

        SoundManager.instanse.Sfx.volume = 1f;
        yield return new WaitForSeconds(0.45f);
        SoundManager.instanse.PlayOtherSound(SoundClips.instanse.jailSound);
        // The integer Range(0, 2) yields 0 or 1, so exactly one character animates.
        if (UnityEngine.Random.Range(0, 2) == 1)
        {
            tranChar1.DOMoveY(0, 0.5f);
        }
        else
        {
            tranChar2.DOMoveX(-3.75f, 0.5f);
        }

        Debug.Log("Level Complited");
        // RateUs is called before the 2 s wait, so the rate popup opens about 2 s before the
        // level-complete UI.
        RateUs();
        yield return new WaitForSeconds(2f);
        LevelCompliteUi.SetActive(true);


    }


    /// <summary>
    /// Plays the click sound and opens the Android rate popup.
    /// </summary>
    public void RateUs()
    {
        string gameAndroidLink = "market://details?id=com.caltalia.criminalcasecrimefiles";
        string message = "If you enjoyCriminal Case Crime Files, please take a moment to rate it. Thanks for your support!";
        SoundManager.instanse.PlayButtonSound(SoundClips.instanse.buttonClick2);
        Debug.Log("please Rate US");
        AndroidRateUsPopUp.Create("Rate Us", message, gameAndroidLink);
    }
}
