/*
 * Keeps the most recently awakened instance as a static singleton and plays clips by index as
 * one-shots on its AudioSource.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SoundMgr : MonoBehaviour
{
    private static SoundMgr instance_Sound;
    private AudioSource _audio;
    public AudioClip[] seSound;

    public static SoundMgr inst
    {
        get
        {
            return instance_Sound;
        }
    }

    void Awake()
    {
        instance_Sound = this;

        _audio = gameObject.GetComponent<AudioSource>();
    }

    public void ShotSound(short soundName)
    {
        // An index outside seSound throws.
        _audio.PlayOneShot(seSound[soundName]);
    }
}
