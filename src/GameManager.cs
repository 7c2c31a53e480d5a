/*
 * Drives one play session in the Game scene. Start loads the level prefab and wires its
 * PlayableDirector, camera target and HUD. After that, signals from the timeline and the dialogs
 * call in here. A right or wrong answer seeks the timeline to that sub-level's success or fail
 * time. Victory saves unlock progress and coins, game over chooses a revive offer or a restart
 * dialog, and revive seeks back to the sub-level's retrieve time. The coin count lives in
 * currentCoin and is written to PlayerPrefs "Coin" on every change.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public PlayableDirector currentPlayableDirector;
    public OptionController optionController;
    public float timeLineRevive;
    public int goldVictory;
    public int currentCoin;
    public static GameManager instance;

    void Awake()
    {
        instance = this;
        Application.targetFrameRate = 60;
        currentCoin = PlayerPrefs.GetInt("Coin");
        // AudioManager.instance has to exist when this runs, so an earlier scene must have created
        // the persistent audio object.
        AudioManager.instance.PlayGamePlayMusic();
    }

    void Start()
    {
        // This has to come first. It sets the character transform and the director that the next
        // lines and every timeline seek use. It also sets currentLevel, which GamePlayMenu.Init
        // shows.
        LevelManager.instance.LoadLevel();
        PlayerCameraFollow.instance.player = LevelManager.instance._mainCharacter;
        PlayerCameraFollow.instance.ResetCam();
        GamePlayMenu.instance.Init();
        LeftUI.instance.UpdateUICoin(currentCoin);
        Debug.Log("开始游戏");
        // Reports state 2 (gameplay) to the Android side; the main menu reports 1 and the end
        // dialogs report 3.
        Constant.GetInstance.changeState(2);
    }

    public void SaveCoin()
    {
        PlayerPrefs.SetInt("Coin", currentCoin);
    }

    public void UpdateCoinUI()
    {
        LeftUI.instance.UpdateUICoin(currentCoin);
    }

    public int GetCorrectAnswer()
    {
        return 0;

    }

    public void OpenOption()
    {
        optionController.gameObject.SetActive(true);
        optionController.ResetOption();
        currentPlayableDirector.Pause();
    }

    public void CloseOption()
    {
        optionController.gameObject.SetActive(false);
    }

    public void SetDesireTime(float desireTime)
    {

    }

    /// <summary>
    /// The scene times are stored in frames and divided by 60 to get seconds, so a successScene of
    /// 120 seeks to 2.0 s.
    /// </summary>
    public void GoCorrectScene()
    {
        AudioManager.instance.PlayCorrect();
        currentPlayableDirector.Resume();
        currentPlayableDirector.time = LevelManager.instance.singleLevel.sceneTimeRange[LevelManager.instance.currentSubLevel].successScene / 60;
        // The stage icons are set before the counter goes up, so they mark the sub-level that was
        // just answered as passed.
        GamePlayMenu.instance.SetSuccessStage();
        LevelManager.instance.currentSubLevel++;
    }

    public void GoFailScene()
    {
        AudioManager.instance.PlayInCorrect();
        currentPlayableDirector.Resume();
        currentPlayableDirector.time = LevelManager.instance.singleLevel.sceneTimeRange[LevelManager.instance.currentSubLevel].failScene / 60;
        // currentSubLevel is not advanced here, so a later revive seeks to the retrieve time of
        // this same sub-level.
        GamePlayMenu.instance.SetFailStage();
    }

    public void CheckAnswer(int userAnswer, int correntAnswer, System.Action<bool> action)
    {
    }

    public void OnVictory()
    {

        int currentLevel = PlayerPrefs.GetInt("CurrentLevel");
        int unlockLevel = PlayerPrefs.GetInt("UnlockLevel");
        // Progress moves only when the level just beaten is the furthest unlocked one. For
        // example, CurrentLevel 3 with UnlockLevel 3 raises UnlockLevel to 4, while replaying
        // level 1 leaves it alone.
        if (currentLevel == unlockLevel)
        {
            unlockLevel++;
            PlayerPrefs.SetInt("UnlockLevel", unlockLevel);
        }

        currentPlayableDirector.Pause();
        MenuManager.instance.ShowLevelClear();
        // The reward is added and saved in the same step, so leaving the scene now still keeps it.
        currentCoin += goldVictory;
        SaveCoin();
        UpdateCoinUI();
        StartCoroutine(ShowAds());
    }

    IEnumerator ShowAds()
    {
        // The coroutine only waits 1.5 seconds and then ends.
        yield return new WaitForSeconds(1.5f);

    }

    public void OnRewardedCoin()
    {
        currentCoin += 200;
        SaveCoin();
        UpdateCoinUI();
    }

    public void OnGameover()
    {
        currentPlayableDirector.Pause();
        // Revive is offered only after the first sub-level is passed. With 200 or more coins, the
        // coin revive is offered. Below that, the Android reward flag decides, and it is queried
        // only on this branch. Example: 150 coins and getReward false lead to ShowGameOver.
        if (GameManager.instance.currentCoin >= 200)
        {
            if (LevelManager.instance.currentSubLevel > 0)
            {
                MenuManager.instance.ShowRetrieve();
            }
            else
            {
                MenuManager.instance.ShowGameOver();
            }
        }
        else
        {
            if (Constant.GetInstance.getReward() && LevelManager.instance.currentSubLevel > 0)
            {
                MenuManager.instance.ShowRetrieve();
            }
            else
            {
                MenuManager.instance.ShowGameOver();
            }
        }
    }

    public void ResetLevel()
    {
        currentPlayableDirector.Resume();
        // Counter and time return to 0 together, so SetNormalStage below resets all three icons to
        // normal.
        LevelManager.instance.currentSubLevel = 0;
        currentPlayableDirector.time = 0;
        PlayerCameraFollow.instance.ResetCam();
        GamePlayMenu.instance.SetNormalStage();
    }

    public void OnRevive()
    {
        AudioManager.instance.PlayReward();
        // Takes 200 coins with no balance check of its own. The 200-coin test in OnGameover is
        // what guards the coin route.
        instance.currentCoin -= 200;
        instance.SaveCoin();
        instance.UpdateCoinUI();
        currentPlayableDirector.Resume();
        currentPlayableDirector.time = LevelManager.instance.singleLevel.sceneTimeRange[LevelManager.instance.currentSubLevel].retrieve / 60;
        PlayerCameraFollow.instance.ResetCam();
        GamePlayMenu.instance.SetNormalStage();
    }

    public void menu()
    {
        AudioManager.instance.PlayClick();
        SceneManager.LoadScene(sceneName: "Home");
    }

    public void OnReviveByVideo()
    {
        AudioManager.instance.PlayReward();
        // No coins change on this path; the HUD is only refreshed.
        instance.UpdateCoinUI();
        currentPlayableDirector.Resume();
        currentPlayableDirector.time = LevelManager.instance.singleLevel.sceneTimeRange[LevelManager.instance.currentSubLevel].retrieve / 60;
        PlayerCameraFollow.instance.ResetCam();
        GamePlayMenu.instance.SetNormalStage();
    }
}
