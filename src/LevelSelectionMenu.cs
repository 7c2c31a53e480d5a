/*
 * Shows the level grid and starts a chosen level. Each item's sprite comes from PlayerPrefs
 * "UnlockLevel": passed levels look unlocked, the frontier level looks current, and the rest look
 * locked. Selecting an unlocked index saves it as the 0-based "CurrentLevel" and loads the Game
 * scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelSelectionMenu : MonoBehaviour
{
    public Button closeBtn;
    public GameObject contentView;
    public Text currentLevelTxt;
    public Text maxLevelTxt;
    public Text levelTxt;
    public List<GameObject> levelItemLst;
    public Sprite unlockSpr, lockSpr, currentSpr;

    void Start()
    {
        if (!PlayerPrefs.HasKey("UnlockLevel"))
        {
            // Start creates the key so a fresh install shows only the first item as current.
            PlayerPrefs.SetInt("UnlockLevel", 0);
        }
        Refresh();
    }

    public void LevelSelectionInit(int totalLevel)
    {
    }

    public void SelectLevel(int _index)
    {
        int unlockLevel = PlayerPrefs.GetInt("UnlockLevel");
        // Indices above the unlock value are ignored, so locked items do nothing when clicked.
        if (_index <= unlockLevel)
        {
            PlayerPrefs.SetInt("CurrentLevel", _index);
            SceneManager.LoadScene("Game");
        }
    }

    void OnEnable()
    {
        levelTxt.text = GleyLocalization.Manager.GetText("choose_level");
    }

    void OnDisable()
    {

    }

    public void Refresh()
    {
        int unlockLevel = PlayerPrefs.GetInt("UnlockLevel");
        for (int j = 0; j < levelItemLst.Count; j++)
        {
            // Example: with unlockLevel 2, items 0 and 1 look unlocked, item 2 looks current and
            // the rest look locked. Labels run from 1 upward. Each item needs an Image and a child
            // named "Text".
            if (j < unlockLevel)
            {
                levelItemLst[j].GetComponent<Image>().sprite = unlockSpr;
            }
            else if (j == unlockLevel)
            {
                levelItemLst[j].GetComponent<Image>().sprite = currentSpr;
            }
            else
            {
                levelItemLst[j].GetComponent<Image>().sprite = lockSpr;
            }
            levelItemLst[j].transform.Find("Text").GetComponent<Text>().text = (j + 1).ToString();
        }

    }

    public void ClearLevel()
    {


    }

    public void OnBtnCloseClick()
    {
        this.gameObject.SetActive(false);
    }
}
