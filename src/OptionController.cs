/*
 * Runs a two-choice question for the current sub-level: each button compares its number (1 or 2)
 * with the level's answer entry, marks its result icon true or false, and sends the game to the
 * correct or fail scene. One flag gates input, so only the first click counts. ResetOption reloads
 * the option sprites for the current sub-level, hides both results and re-enables clicks. Both
 * Start and ResetOption index level data by LevelManager's currentSubLevel, so that value must be
 * in range for optionSprite and answer.
 */
using System.Collections;
using GleyLocalization;
using UnityEngine;
using UnityEngine.UI;

public class OptionController : MonoBehaviour
{
    public Button         optBtn1;
    public Button         optBtn2;
    public Sprite         trueSprite;
    public Sprite         falseSprite;
    public Image          resultIcon1;
    public Image          resultIcon2;
    public Image          answerIcon1;
    public Image          answerIcon2;
    public Image          darkPanel1;
    public Image          darkPanel2;
    public Image          darkPanel3;
    /// <summary>
    /// Set true in Start and ResetOption and cleared by the first click, so repeated taps are
    /// ignored until a reset.
    /// </summary>
    private bool isButtonClick = false;
    public bool isSpecialState = false;
    int userAnser = 0;
    public static OptionController instance;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        isButtonClick = true;
        answerIcon1.sprite = LevelManager.instance.levelData.optionSprite[LevelManager.instance.currentSubLevel].Option1;
        answerIcon2.sprite = LevelManager.instance.levelData.optionSprite[LevelManager.instance.currentSubLevel].Option2;
    }

    private void OnEnable()
    {
    }

    public void OnOptBtn1Click()
    {
        if (!isButtonClick)
        {
            return;
        }
        AudioManager.instance.PlayClick();
        isButtonClick = false;
        resultIcon1.gameObject.SetActive(true);

        // An answer of 1 means the first option is right. For example, if answer[currentSubLevel]
        // is 2, this button shows falseSprite and calls GoFailScene.
        if (LevelManager.instance.levelData.answer[LevelManager.instance.currentSubLevel] == 1)
        {
            GameManager.instance.GoCorrectScene();
            resultIcon1.sprite = trueSprite;
        }
        else
        {
            GameManager.instance.GoFailScene();
            resultIcon1.sprite = falseSprite;
        }
        
    }

    public void OnOptBtn2Click()
    {
        if (!isButtonClick)
        {
            return;
        }
        AudioManager.instance.PlayClick();
        isButtonClick = false;
       
        resultIcon2.gameObject.SetActive(true);
        // This mirrors button 1: this branch wins only when the stored answer is 2.
        if (LevelManager.instance.levelData.answer[LevelManager.instance.currentSubLevel] == 2)
        {
            GameManager.instance.GoCorrectScene();
            resultIcon2.sprite = trueSprite;
        }
        else
        {
            GameManager.instance.GoFailScene();
            resultIcon2.sprite = falseSprite;
        }
    }

    IEnumerator CloseOption()
    {
        yield return new WaitForSeconds(2f);
        GameManager.instance.CloseOption();
        isButtonClick = true;
    }

    public void OnOtpBtn3click()
    {
    }

    public void ResetOption()
    {
        answerIcon1.sprite = LevelManager.instance.levelData.optionSprite[LevelManager.instance.currentSubLevel].Option1;
        answerIcon2.sprite = LevelManager.instance.levelData.optionSprite[LevelManager.instance.currentSubLevel].Option2;
        // Hiding both result icons clears the previous choice's true or false mark before the new
        // question is shown.
        resultIcon1.gameObject.SetActive(false);
        resultIcon2.gameObject.SetActive(false);
        isButtonClick = true;
    }

    public void SetImgOption()
    {
      
    }

    public void Open()
    {
    }

    public void Close()
    {
    }


    private void CloseSpecialOption()
    {
    }

    private void OpenSpecialOption()
    {
    }

    public void CloseOptionDialog()
    {
    }
}
