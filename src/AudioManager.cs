using UnityEngine;

public class AudioManager : MonoBehaviour
{
    // Singleton instance of the AudioManager
    public static AudioManager instance;

    // Status to control sound and music
    public bool soundStatus;
    public bool musicStatus;

    // Audio clips for various in-game sounds
    public AudioClip _clickClip;
    public AudioClip _winClip;
    public AudioClip _failClip;
    public AudioClip _rewardedClip;
    public AudioClip _homeMusicClip;
    public AudioClip _correctClip;
    public AudioClip _inCorrectClip;
    public AudioClip[] _gamePlayMusicClip;

    // Audio sources for playing sounds and music
    public AudioSource _soundSource;
    public AudioSource _musicSource;

    /// <summary>
    /// Runs before any other script reads the flags, so soundStatus and musicStatus match
    /// PlayerPrefs from the first frame; a missing key counts as on and is written as 1.
    /// </summary>
    private void Awake()
    {
        // Ensure only one instance of AudioManager exists
        if (FindObjectsOfType(typeof(AudioManager)).Length > 1)
        {
            Destroy(gameObject);
            return;
        }
        instance = this;

        // Initialize sound status
        if (!PlayerPrefs.HasKey("Sound"))
        {
            PlayerPrefs.SetInt("Sound", 1);
            soundStatus = true;
            TurnSound(1);
        }
        else
        {
            if (PlayerPrefs.GetInt("Sound") == 1)
            {
                TurnSound(1);
                soundStatus = true;
            }
            else
            {
                TurnSound(0);
                soundStatus = false;
            }
        }

        // Initialize music status
        if (!PlayerPrefs.HasKey("Music"))
        {
            PlayerPrefs.SetInt("Music", 1);
            musicStatus = true;
            TurnMusic(1);
        }
        else
        {
            if (PlayerPrefs.GetInt("Music") == 1)
            {
                TurnMusic(1);
                musicStatus = true;
                AudioListener.volume = 1;
            }
            else
            {
                TurnMusic(0);
                musicStatus = false;
            }
        }

        Debug.Log("Audio");
        // Prevent this object from being destroyed on scene load
        DontDestroyOnLoad(gameObject);
    }

    // Called before the first frame update
    void Start()
    {

    }

    // Called once per frame
    void Update()
    {

    }

    // Play click sound
    public void PlayClick()
    {
        _soundSource.PlayOneShot(_clickClip);
    }

    // Play correct sound
    public void PlayCorrect()
    {
        _soundSource.PlayOneShot(_correctClip);
    }

    // Play incorrect sound
    public void PlayInCorrect()
    {
        _soundSource.PlayOneShot(_inCorrectClip);
    }

    // Play win sound
    public void PlayWin()
    {
        _soundSource.PlayOneShot(_winClip);
    }

    // Play fail sound
    public void PlayFail()
    {
        _soundSource.PlayOneShot(_failClip);
    }

    // Play reward sound
    public void PlayReward()
    {
        _soundSource.PlayOneShot(_rewardedClip);
    }

    // Play home music
    public void PlayHomeMusic()
    {
        _musicSource.clip = _homeMusicClip;
        _musicSource.Play();
    }

    // Play gameplay music
    public void PlayGamePlayMusic()
    {
        // Random.Range with int arguments excludes the upper bound, so this picks an index from 0
        // to Length-1; an empty array would throw here.
        int _rdmIndex = Random.Range(0, _gamePlayMusicClip.Length);
        _musicSource.clip = _gamePlayMusicClip[_rdmIndex];
        _musicSource.Play();
    }

    // Turn sound on or off
    public void TurnSound(int _status)
    {
        if (_status == 1)
        {
            _soundSource.volume = 1;
        }
        else
        {
            _soundSource.volume = 0;
        }
    }

    // Turn music on or off
    public void TurnMusic(int _status)
    {
        if (_status == 1)
        {
            _musicSource.volume = 1;
            AudioListener.volume = 1; // Ensure music is heard
        }
        else
        {
            _musicSource.volume = 0;
        }
    }
}
