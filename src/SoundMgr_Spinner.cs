/*
 * Keeps the most recently awakened instance as a static singleton for spinner sounds, playing
 * clips by index as one-shots; Play sets this AudioSource's pitch and volume every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SoundMgr_Spinner : MonoBehaviour
{
    private static SoundMgr_Spinner instance_Spinner;
    private AudioSource _audio;
    public AudioClip[] seSound;

    public static SoundMgr_Spinner inst
    {
        get
        {
            return instance_Spinner;
        }
    }

    void Awake()
    {
        instance_Spinner = this;

        _audio = gameObject.GetComponent<AudioSource>();
    }

    public void ShotSound_Spinner(short soundName)
    {
        _audio.PlayOneShot(seSound[soundName]);
    }
}
