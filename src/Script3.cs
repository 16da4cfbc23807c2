/*
 * Runs a one-step quiz level. A main button opens a panel where two boxes slide in, and a pick of
 * index 0 leads to the jail win sequence and the level-complete UI. Any other index shows "Wrong"
 * and the fail panel. Unlike the other levels, no rate popup is shown.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;

public class Script3 : MonoBehaviour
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
        // Slides the main button to x = 0 over 0.3 s. Update is empty, and play is driven only by
        // the public button callbacks.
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
    /// <summary>
    /// Box colliders are enabled only after the 0.5 s slide to x = ±2.5, so a pick cannot happen
    /// while the boxes move.
    /// </summary>
    IEnumerator PanelAnimation()
    {
        Debug.Log("panule animation call");
        Panel.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        Box1.DOMoveX(-2.5f, 0.5f);
        Box2.DOMoveX(2.5f, 0.5f);
        yield return new WaitForSeconds(0.5f);
        Box1.GetComponent<Collider>().enabled = true;
        Box2.GetComponent<Collider>().enabled = true;

    }
    Color temecolor;
    /// <summary>
    /// Both colliders are disabled before branching, so only one result sequence starts. Index 0 is
    /// right and anything else is wrong.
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
    /// Scales the text up to 0.14 and fades it out over roughly half a second. It then moves the
    /// boxes off to x = ±14 and grows the fail panel from zero.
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
    /// Box1 slides off to x = -14 while Box2 stays. The jail moves to (2.5, 0, -5), its sound plays
    /// 0.45 s later, and the UI appears 2 s after the character moves.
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
        // Integer Random.Range excludes 2, so the result is 0 or 1 and exactly one character
        // moves.
        if (UnityEngine.Random.Range(0, 2) == 1)
        {
            tranChar1.DOMoveY(0, 0.5f);
        }
        else
        {
            tranChar2.DOMoveX(-3.75f, 0.5f);
        }

        Debug.Log("Level Complited");
        yield return new WaitForSeconds(2f);
        LevelCompliteUi.SetActive(true);
    }
}
