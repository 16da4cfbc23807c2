/*
 * Holds inspector-assigned audio clips and publishes this component through the static instanse
 * field, set in Start, so other scripts can pick clips from it. Code that reads instanse before
 * this Start runs sees null or an earlier instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundClips : MonoBehaviour
{
    public AudioClip buttonClick1;
    public AudioClip buttonClick2;
    public AudioClip buttonClick3;


    //find objects
    public AudioClip FindObject1;
    public AudioClip FindObject2;
    public AudioClip FindObject3;

   
    public AudioClip jailSound;

    //instance
    public static SoundClips instanse;
    void Start()
    {
        instanse = this;
    }

    void Update()
    {

    }


    /// <summary>
    /// Destroys whatever component instanse holds when disabled; after Start that is this one.
    /// </summary>
    void OnDisable()
    {
        Destroy(instanse);
        Debug.Log("Dissable");

    }
}
