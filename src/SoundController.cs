/*
 * Holds the game's audio setup: a static Instance handle and three AudioSources, for effects, the
 * metal sound and music. It also keeps clips for clicks, answers, purchases, rewards, dialogs, win
 * and lose, plus named effect clips and music clips. The canPlayMetal and canPlayEffect flags and
 * randomBGMTime are public fields set alongside them.
 */
using System.Collections;
using UnityEngine;
using System;
using Random = UnityEngine.Random;

public class SoundController : MonoBehaviour
{
    public static SoundController         Instance;
    public float                          randomBGMTime;
    public bool                           canPlayMetal;
    public bool                           canPlayEffect;
    public AudioSource soureEffect;
    public AudioSource sourceMetal;
    public AudioSource sourceMusic;
    public AudioClip   click;
    public AudioClip   correct,
                       inCorrect,
                       buy,
                       reward,
                       openDialog,
                       closeDialog,
                       win,
                       lose;
    public AudioClip boom,
                     electricSock,
                     girlAfraid,
                     shoot;
    /// <summary>
    /// enemyDieArr and menu each hold several clips, unlike the single-clip fields above.
    /// </summary>
    public AudioClip[] enemyDieArr;
    public AudioClip[]               menu;
    public AudioClip musicInGame;
    public AudioClip hitWall;
    public AudioClip explosion;
    void Awake()
    {
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }
  
    public void PlayRandomBGM()
    {
    }

    public void Init()
    {
    }

    public void PlayMusic(AudioClip Sound)
    {
    }

    public void StopMusic()
    {
    }

    public void PlayEffect(AudioClip Sound)
    {
    }

    public void PlayMetalEffect()
    {
    }
    IEnumerator ResetEffect()
    {
        return null;
    }

    IEnumerator ResetMetal()
    {
        return null;
    }

    public void StopEffect()
    {
    }

    public void ZPlayButtonEffect()
    {
    }

    #region Togle music and effect

    /// <summary>
    /// Each toggle takes an optional ads flag that defaults to false, so plain calls need no
    /// argument.
    /// </summary>
    public void SoundOn(bool ads = false)
    {
    }

    public void SoundOff(bool ads = false)
    {
    }

    public void MusicOn(bool ads = false)
    {
    }

    public void MusicOff(bool ads = false)
    {
    }

    #endregion
}
