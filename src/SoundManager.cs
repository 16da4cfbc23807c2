/*
 * Plays background, button and effect audio through three AudioSources and keeps the on/off choice
 * in PlayerPrefs under "issound", with 1 for on and 0 for off. Start publishes the component
 * through the static instanse and applies any stored choice. toggleSoundOnOff flips the setting
 * and saves it. Both play methods check isSound first, so with sound off their clips are skipped
 * without notice.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public AudioSource Bg, Button, Sfx;
    /// <summary>
    /// Gates both play methods; the inspector value stands until Start finds a stored preference.
    /// </summary>
    public bool isSound;
    public Sprite SoundOn, SoundOff;
    public GameObject soundObject;
    //instance
    public static SoundManager instanse;
    void Start()
    {
        instanse = this;
        if (PlayerPrefs.HasKey("issound"))
        {
            if (PlayerPrefs.GetInt("issound").Equals(1))
            {
                isSound = true;
                Debug.Log("sound is On");
                // soundObject is optional; the icon is swapped only when one is assigned.
                if (soundObject != null)
                    soundObject.GetComponent<SpriteRenderer>().sprite = SoundOn;
                Bg.Play();
            }
            else
            {
                // When the stored value is off, Bg is muted and is not started here.
                Bg.mute = true;
                isSound = false;
                if (soundObject != null)
                    soundObject.GetComponent<SpriteRenderer>().sprite = SoundOff;
                Debug.Log("sound is Off");

            }

        }
        else
        {
            // On first run only the key is written as on; isSound keeps its inspector value and Bg
            // is not started.
            PlayerPrefs.SetInt("issound", 1);
            Debug.Log("Set Sound First");
        }

    }

    public void toggleSoundOnOff()
    {
        if (isSound)
        {
            isSound = false;
            // Bg is muted or unmuted rather than stopped; unmuting does not call Play, so Bg is
            // heard again only if it was already playing.
            Bg.mute = true;
            if (soundObject != null)
                soundObject.GetComponent<SpriteRenderer>().sprite = SoundOff;
            PlayerPrefs.SetInt("issound", 0);
        }
        else
        {
            isSound = true;
            Bg.mute = false;
            if (soundObject != null)
                soundObject.GetComponent<SpriteRenderer>().sprite = SoundOn;
            PlayerPrefs.SetInt("issound", 1);
        }
    }
    public void PlayButtonSound(AudioClip clip)
    {
        if (isSound)
        {
            // Assigning a new clip and calling Play restarts the source, cutting off any clip it
            // was playing.
            Button.clip = clip;
            Button.Play();
        }
    }
    public void PlayOtherSound(AudioClip clip)
    {
        if (isSound)
        {
            // Effects share one source, so a new effect cuts off the previous one.
            Sfx.clip = clip;
            Sfx.Play();
        }
    }

    void OnDisable()
    {
        // On disable, destroys the component held in instanse, which is this one after Start.
        Destroy(instanse);
        Debug.Log("Dissable");

    }
}
