/*
 * Plays background music through this object's AudioSource; the last instance to run Awake is
 * reachable statically through inst.
 */
using UnityEngine;

public class BgmMgr : MonoBehaviour
{
    private static BgmMgr instance_Bgm;
    private AudioSource _audio;

    public AudioClip[] bgmSound;

    public static BgmMgr inst
    {
        get
        {
            return instance_Bgm;
        }
    }


    void Awake()
    {
        instance_Bgm = this;
        _audio = this.gameObject.GetComponent<AudioSource>();
    }

    public void ShotBGM(short soundNumber, bool isLoop = true)
    {
        // soundNumber must lie within bgmSound's length.
        _audio.clip = bgmSound[soundNumber];
        _audio.loop = isLoop;
        _audio.Play();
    }
}
