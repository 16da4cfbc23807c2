/*
 * Runs a drag-and-drop puzzle level in Unity. It starts with a main button that opens a panel with
 * two answer boxes, and the player picks one. A right pick deals the draggable pieces to their
 * slots, and a wrong pick slides the boxes away and shows the fail panel. The player drags pieces
 * onto the blank target. Each drop swaps a piece for its matching set object, and the fifth drop
 * starts the win sequence. Update and the coroutines share the isDrag, inpuX and dragObj fields to
 * decide when mouse input is read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class Script1 : MonoBehaviour
{
    public GameObject MainButton;
    public GameObject Panel;
    public GameObject blankObject;
    public Transform Box1;
    public Transform Box2;
    public TextMesh TextAnswer;
    /// <summary>
    /// dragObject, posObjects and SetObject are used as parallel arrays, so index i of each must
    /// refer to the same piece.
    /// </summary>
    public Transform[] dragObject;
    public Transform[] posObjects;

    private RaycastHit hit;
    private Ray ray;
    /// <summary>
    /// isDrag is true while a picked piece follows the cursor, and Update moves dragObj only while
    /// it is set.
    /// </summary>
    private bool isDrag;
    /// <summary>
    /// inpuX gates all mouse handling in Update. Start sets it, and it is cleared during a drop
    /// swap and while a released piece tweens back.
    /// </summary>
    private bool inpuX;
    private string HitObjectName;
    private Transform dragObj;
    public Transform jail;
    public GameObject[] SetObject;
    public Transform caseFailParent;
    public Transform tranChar1;
    public Transform tranChar2;
    public GameObject LevelCompliteUi;
    private Vector3 curPosition;
    /// <summary>
    /// actieCount counts drops onto the blank target. Reaching exactly 5 starts WinAnimation, and
    /// later drops do not restart it.
    /// </summary>
    int actieCount;

    void Start()
    {
        MainButton.transform.DOMoveX(0, 0.3f);
        // Input stays ignored until Start runs, because inpuX defaults to false.
        inpuX = true;
    }

    void Update()
    {
        if (!inpuX)
            return;
        if (Input.GetMouseButtonDown(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                HitObjectName = hit.collider.name;

                // Only colliders whose GameObject name begins with "pepar_" can be picked up, so
                // the answer boxes and other colliders are not dragged.
                if (HitObjectName.StartsWith("pepar_"))
                {
                    dragObj = hit.collider.gameObject.transform;
                    isDrag = true;
                    SoundManager.instanse.PlayButtonSound(SoundClips.instanse.buttonClick2);
                }
            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            isDrag = false;
            // Every mouse release starts Repostion, even when nothing was dragged. Repostion skips
            // the tween when dragObj is null.
            StartCoroutine(Repostion());
        }
        if (isDrag)
        {

            curPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // z is forced to -4.5 so the dragged piece always sits at the same depth, whatever
            // ScreenToWorldPoint returned.
            curPosition.z = -4.5f;
            dragObj.position = curPosition;
            // A drop counts once the piece is within 1 world unit of the blank target. For
            // example, a distance of 0.8 triggers the swap, while 1.2 keeps dragging.
            if (Vector3.Distance(dragObj.position, blankObject.transform.position) < 1.0f)
            {
                isDrag = false;
                inpuX = false;
                ActiveSetObject();
            }

        }
    }
    /// <summary>
    /// Finds the dragged piece by name in dragObject, hides it and shows the SetObject at the same
    /// index. Only the first name match is used, so names should be unique.
    /// </summary>
    void ActiveSetObject()
    {
        for (int i = 0; i < dragObject.Length; i++)
        {
            if (dragObj.name.Equals(dragObject[i].name))
            {
                dragObject[i].gameObject.SetActive(false);
                SetObject[i].SetActive(true);
                break;
            }
        }
        actieCount++;
        if (actieCount == 5)
            StartCoroutine(WinAnimation());
        inpuX = true;
    }
    public void MainButtonClick()
    {
        MainButton.SetActive(false);
        SoundManager.instanse.PlayButtonSound(SoundClips.instanse.buttonClick2);
        Panel.SetActive(true);
        StartCoroutine(PanelAnimation());
    }
    /// <summary>
    /// The answer boxes slide in to x = ±2.5 over 0.5 s. Their colliders are enabled only after the
    /// wait, so a box cannot be picked mid-slide.
    /// </summary>
    IEnumerator PanelAnimation()
    {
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
    /// Index 0 is the right answer and any other value is wrong. Both colliders are disabled first
    /// so a second click cannot start a second result sequence.
    /// </summary>
    public void ChouseRight(int index)
    {
        Box1.GetComponent<Collider>().enabled = false;
        Box2.GetComponent<Collider>().enabled = false;
        SoundManager.instanse.PlayButtonSound(SoundClips.instanse.buttonClick2);

        if (index == 0)
        {
            Debug.Log("Right");
            TextAnswer.text = "Right";
            StartCoroutine(ObjectAnimation());
        }
        else
        {
            TextAnswer.text = "Wrong";
            StartCoroutine(Wrong());
        }
    }

    /// <summary>
    /// Pops the text up to scale 0.14, holds it and fades it out. It then shows the blank target,
    /// hides Box2 and sends each piece to its slot 0.1 s apart. Piece colliders are enabled only
    /// after every tween has started, so dragging begins once the pieces are dealt.
    /// </summary>
    IEnumerator ObjectAnimation()
    {
        temecolor = TextAnswer.color;
        TextAnswer.transform.localScale = Vector3.zero;
        TextAnswer.text = "Right";
        TextAnswer.transform.DOScale(new Vector3(0.14f, 0.14f, 1f), 0.5f);
        yield return new WaitForSeconds(0.7f);
        // Alpha steps down by 0.1 every 0.05 s, about ten steps, so the fade takes roughly half a
        // second.
        for (float j = 1f; j > 0f; j -= 0.1f)
        {
            temecolor.a = j;
            TextAnswer.color = temecolor;
            yield return new WaitForSeconds(0.05f);
        }
        TextAnswer.gameObject.SetActive(false);

        blankObject.SetActive(true);
        Box2.gameObject.SetActive(false);
        yield return new WaitForSeconds(0.1f);

        for (int i = 0; i < dragObject.Length; i++)
        {
            dragObject[i].DOMove(posObjects[i].position, 0.5f);
            yield return new WaitForSeconds(0.1f);
        }

        for (int i = 0; i < dragObject.Length; i++)
        {
            dragObject[i].GetComponent<Collider>().enabled = true;
        }
    }

    IEnumerator Wrong()
    {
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

        // Both boxes leave to x = ±14, then the fail panel grows from zero to full scale.
        Box1.DOMoveX(-14f, 0.5f);
        Box2.DOMoveX(14f, 0.5f);
        yield return new WaitForSeconds(0.5f);
        caseFailParent.gameObject.SetActive(true);

        caseFailParent.localScale = Vector3.zero;
        caseFailParent.DOScale(Vector3.one, 0.5f);

    }
    /// <summary>
    /// Shrinks the blank target and slides Box1 to x = 2.5. It then brings the jail to (2.5, 0,
    /// -5), plays the jail sound at full effects volume and moves one of two characters. The
    /// level-complete UI appears about 2 s later.
    /// </summary>
    IEnumerator WinAnimation()
    {
        yield return new WaitForSeconds(0.2f);

        blankObject.transform.DOScale(Vector3.zero, 0.5f);
        yield return new WaitForSeconds(0.5f);
        Box1.DOMoveX(2.5f, 0.5f);
        yield return new WaitForSeconds(0.5f);


        jail.DOMove(new Vector3(2.5f, 0, -5), 0.5f);

        SoundManager.instanse.Sfx.volume = 1f;
        yield return new WaitForSeconds(0.45f);
        SoundManager.instanse.PlayOtherSound(SoundClips.instanse.jailSound);
        // Random.Range with ints excludes the upper bound, so this is 0 or 1, and each character
        // is moved about half the time.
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


    /// <summary>
    /// Plays the click sound and opens the Android rate popup with a store link and a message.
    /// </summary>
    public void RateUs()
    {
        string gameAndroidLink = "market://details?id=com.caltalia.criminalcasecrimefiles";
        string message = "If you enjoyCriminal Case Crime Files, please take a moment to rate it. Thanks for your support!";
        SoundManager.instanse.PlayButtonSound(SoundClips.instanse.buttonClick2);
        Debug.Log("please Rate US");
        AndroidRateUsPopUp.Create("Rate Us", message, gameAndroidLink);
    }
    /// <summary>
    /// Tweens the released piece back to its slot over 0.2 s with input off. It then clears dragObj
    /// so the next press starts fresh.
    /// </summary>
    IEnumerator Repostion()
    {
        inpuX = false;
        if (dragObj != null)
        {
            for (int i = 0; i < posObjects.Length; i++)
            {
                if (dragObject[i].name.Equals(dragObj.name))
                {
                    dragObject[i].DOMove(posObjects[i].position, 0.2f);
                    yield return new WaitForSeconds(0.2f);
                }
            }
        }
        inpuX = true;
        dragObj = null;
    }

    public void RetertButton()
    {
        // Reloads the scene that is currently loaded, which resets every field of this level.
        Application.LoadLevel(Application.loadedLevel);
    }
    public void LevelButton()
    {
        Application.LoadLevel("LevelScreen1");
    }
}
