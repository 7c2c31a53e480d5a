using UnityEngine;
using UnityEngine.SceneManagement;

public class ENDSCENE : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Wipes every PlayerPrefs key, including coins, unlocked levels, language and audio settings,
    /// then returns to Home.
    /// </summary>
    public void RESTART()
    {
        PlayerPrefs.DeleteAll();
        SceneManager.LoadScene("Home");
    }
}
