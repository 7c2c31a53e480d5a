/*
 * Keeps the sound and music toggle buttons in step with AudioManager. Start sets each icon from
 * the current status. Each click flips the status, swaps the icon, saves the new value to
 * PlayerPrefs as 1 or 0 under the Sound or Music key, and passes the same number to AudioManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundClick : MonoBehaviour
{
    public Button btnSound,
                  btnMusic;
    public Image  soundImg,
                  musicImg;
    public Sprite imgSoundOff,
                  imgMusicOff,
                  imgSoundOn,
                  imgMusicOn;
    // Start is called before the first frame update
    void Start()
    {
        SoundInit();
        MusicInit();
    }
    void InitListeners()
    {
    }
    public void SoundInit()
    {
        if(!AudioManager.instance.soundStatus)
        {
            soundImg.sprite = imgSoundOff;
        }
        else
        {
            soundImg.sprite = imgSoundOn;
        }
    }
    public void MusicInit()
    {
        if (!AudioManager.instance.musicStatus)
        {
            musicImg.sprite = imgMusicOff;
        }
        else
        {
            musicImg.sprite = imgMusicOn;
        }
    }
    public void OnBtnSoundClick()
    {
        // The icon is picked from the status before it flips. When sound is on, the click shows
        // imgSoundOff, stores 0 and calls TurnSound(0).
        if (AudioManager.instance.soundStatus)
        {
            soundImg.sprite = imgSoundOff;
            AudioManager.instance.soundStatus = false;
            PlayerPrefs.SetInt("Sound", 0);
            AudioManager.instance.TurnSound(0);
        }
        else
        {
            soundImg.sprite = imgSoundOn;
            AudioManager.instance.soundStatus = true;
            PlayerPrefs.SetInt("Sound", 1);
            AudioManager.instance.TurnSound(1);
        }
    }
    public void OnBtnMusicClick()
    {
        // Same order as for sound: sprite, status, saved value, then TurnMusic, so all four agree
        // after the click.
        if(AudioManager.instance.musicStatus)
        {
            musicImg.sprite = imgMusicOff;
            AudioManager.instance.musicStatus = false;
            PlayerPrefs.SetInt("Music", 0);
            AudioManager.instance.TurnMusic(0);
        }
        else
        {
            musicImg.sprite = imgMusicOn;
            AudioManager.instance.musicStatus = true;
            PlayerPrefs.SetInt("Music", 1);
            AudioManager.instance.TurnMusic(1);
        }
    }
}
