/*
 * Adds a drag-and-drop step to the box choice. A right pick (index 0) fades a "Right" label,
 * reveals blankObject and tweens the draggable items to their slots. Update then lets the player
 * drag any collider whose name has the "pepar_" prefix; on release the item snaps back unless it
 * came within one unit of blankObject. Each such drop hides the item and shows its matching
 * SetObject, and the fifth drop starts the win sequence. Update, ActiveSetObject and Repostion
 * share the inpuX flag to block input while an item is placed or snapped back.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class Script5 : MonoBehaviour {

	public GameObject MainButton, Panel,blankObject;
	public Transform Box1, Box2;
	public TextMesh TextAnswer;
	/// <summary>
	/// dragObject, posObjects and SetObject are matched by index: item i rests at posObjects[i] and
	/// is replaced by SetObject[i] when dropped.
	/// </summary>
	public Transform[] dragObject,posObjects;

	private RaycastHit hit;
	private Ray ray;
	/// <summary>
	/// isDrag is true while an item follows the pointer; when inpuX is false, Update returns before
	/// reading any input.
	/// </summary>
	private bool isDrag,inpuX;
	private string HitObjectName;
	private Transform dragObj;
	public Transform jail;
	public GameObject[] SetObject;
	public Transform caseFailParent,tranChar1,tranChar2;
	private Vector3 curPosition;
	private int actieCount;
	private Color temecolor;
	public GameObject LevelCompliteUi;

	// Use this for initialization
	void Start () {
		MainButton.transform.DOMoveX (0f, 0.3f);
		inpuX = true;
	}

	// Update is called once per frame
	void Update () {

		if(!inpuX)
		{
			return;
		}

		if (Input.GetMouseButtonDown (0)) {
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit)) {
				HitObjectName = hit.collider.name;
				// Only colliders whose name starts with this prefix start a drag; any other hit is
				// ignored.
				if (HitObjectName.StartsWith ("pepar_")) {
					dragObj = hit.collider.gameObject.transform;
					isDrag = true;
					SoundManager.instanse.PlayButtonSound(SoundClips.instanse.buttonClick2);
				}
			}
		} else if (Input.GetMouseButtonUp (0)) {
			isDrag = false;
			StartCoroutine(Repostion());
		}

		if (isDrag) {
			curPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// Depth is pinned at -4.5, so the dragged item keeps a fixed Z.
			curPosition.z = -4.5f;
			dragObj.position = curPosition;

			// Within 1 world unit of blankObject the drop counts: dragging stops and input stays
			// locked until ActiveSetObject finishes.
			if(Vector3.Distance(dragObj.position, blankObject.transform.position) < 1f)
			{
				isDrag = false;
				inpuX = false;
				ActiveSetObject();
			}
		}
	}

	void ActiveSetObject()
	{
		// The match is by name, so dragged items need unique names; if none matches, nothing is
		// swapped but the count still rises.
		for(int i = 0; i < dragObject.Length; i++)
		{
			if(dragObj.name.Equals(dragObject[i].name))
			{
				dragObject[i].gameObject.SetActive(false);
				SetObject[i].SetActive(true);
				break;
			}
		}

		actieCount++;

		if (actieCount == 5) {
			StartCoroutine (WinAnimation());
		}
		inpuX = true;
	}

	public void MainButtonClick()
	{
		SoundManager.instanse.PlayButtonSound(SoundClips.instanse.buttonClick2);
		MainButton.SetActive (false);
		Panel.SetActive (true);
		StartCoroutine (PanelAnimation());
	}
	IEnumerator PanelAnimation()
	{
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
		if (index == 0) {
			Debug.Log ("Right");
			TextAnswer.text = "Right";
			StartCoroutine (ObjectAnimation());
		} else {
			TextAnswer.text = "Wrong";
			StartCoroutine (Wrong());
		}
	}

	IEnumerator ObjectAnimation()
	{
		temecolor = TextAnswer.color; 
		TextAnswer.transform.localScale = Vector3.zero;
		TextAnswer.text = "Right";
		TextAnswer.transform.DOScale (new Vector3 (0.14f, 0.14f , 1), 0.5f);
		yield return new  WaitForSeconds(0.7f);
		float cd = 1;
		while(cd > 0)
		{
			temecolor.a = cd;
			TextAnswer.color = temecolor;
			yield return new  WaitForSeconds(0.05f);
			cd -= 0.1f;
		}
		TextAnswer.gameObject.SetActive (false);
		blankObject.SetActive (true);
		Box1.GetComponent<Collider> ().enabled = false;
		Box2.GetComponent<Collider> ().enabled = false;
		Box2.gameObject.SetActive (false);
		yield return new  WaitForSeconds(0.1f);

		// Items fly to their slots 0.1 s apart, and their colliders are enabled only after the
		// last tween has started, so none can be grabbed early.
		for(int i = 0; i < dragObject.Length; i++)
		{
			dragObject[i].DOMove (posObjects[i].position, 0.5f);
			yield return new  WaitForSeconds(0.1f);
		}

		for(int i = 0; i < dragObject.Length; i++)
		{
			dragObject[i].GetComponent<Collider>().enabled = true;
		}

	}

	IEnumerator Wrong()
	{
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
		yield return new  WaitForSeconds(0.2f);
		blankObject.transform.DOScale (Vector3.zero, 0.5f);
		yield return new  WaitForSeconds(0.5f);
		Box1.DOMoveX (2.5f, 0.5f);
		yield return new  WaitForSeconds(0.5f);
		jail.DOMove(new Vector3(2.5f,0,-5f), 0.5f);
		SoundManager.instanse.Sfx.volume = 1f;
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
		yield return new  WaitForSeconds(2f);
		LevelCompliteUi.SetActive (true);
	}

	IEnumerator Repostion()
	{
		inpuX = false;
		if (dragObj != null) {

			// The loop runs over posObjects but indexes dragObject, so dragObject must be at least
			// as long. Each matching item is tweened home in 0.2 s while input stays locked.
			for(int i = 0; i < posObjects.Length; i++)
			{
				if(dragObject[i].name.Equals(dragObj.name))
				{
					dragObject[i].DOMove(posObjects[i].position, 0.2f);
					yield return new  WaitForSeconds(0.2f);
				}
			}

		}
		inpuX = true;
		// dragObj is cleared only here, so after a drop the reference stays set until the next
		// release.
		dragObj = null;
	}

	public void RetertButton()
	{
		// Reloads the scene that is currently loaded, which restarts the round from scratch.
		Application.LoadLevel (Application.loadedLevel);
	}

	public void LevelButton()
	{
		Application.LoadLevel ("LevelScreen1");
	}
}
