/*
 * Victory dialog: shows the gold earned, localized labels and an optional watch-video button, then
 * lets the player restart, claim a rewarded bonus or move on. Next-level progress is kept in
 * PlayerPrefs under CurrentLevel.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;
using GleyLocalization;

public class VictoryDialog : MonoBehaviour
{
    public Button watchVideo;
    public Button btnReset;
    public Button btnPlayNextLevel;
    public Button btnBack;
    public Text coinTxt;
    public GameObject nextLvSave;
    public GameObject nextLvMatrix;
    bool canClickButtonWatch = false;
    bool canSelectNewLevel = false;
    public Text claimTxt;
    public Text youAreHeroTxt;
    // Start is called before the first frame update
    private void Start()
    {
        // After three seconds, ActiveBtn sets the next-level and reset buttons to full scale. The
        // labels are filled once here, while the gold is refreshed in OnEnable on every
        // activation.
        StartCoroutine(ActiveBtn());
        claimTxt.text = Manager.GetText("claim");
        youAreHeroTxt.text = Manager.GetText("you_are_hero");
    }

    void OnEnable()
    {
        coinTxt.text = GameManager.instance.goldVictory+"";
        watchVideo.gameObject.SetActive(Constant.GetInstance.getReward());
    }

    void OnDisable()
    {}

    IEnumerator ActiveBtn()
    {
        yield return new WaitForSeconds(3);
        btnPlayNextLevel.transform.localScale = Vector3.one;
        btnReset.transform.localScale = Vector3.one;
    }

    public void OnBtnWatchClick()
    {
        watchVideo.gameObject.SetActive(false);
        Constant.GetInstance.openVideo(1);

    }
    public void getRreward()
    {
        AudioManager.instance.PlayReward();
        GameManager.instance.OnRewardedCoin();
    }
    public void OnBtnBackClick()
    {
    }

    public void OnBtnRestartClick()
    {
        Destroy(gameObject);
        GameManager.instance.ResetLevel();
        
    }

    public void OnBtnNextLevelClick()
    {
        // A missing key reads as 0. For example, with totalLevel 10 and CurrentLevel 9, level
        // becomes 10, the End scene loads and CurrentLevel stays 9. Otherwise the new index is
        // saved before Game reloads.
        int level = PlayerPrefs.GetInt("CurrentLevel");
        level++;
        if (level == LevelManager.instance.totalLevel)
        {
            SceneManager.LoadScene("End");
            return;
        }
        PlayerPrefs.SetInt("CurrentLevel", level);
        SceneManager.LoadScene("Game");
    }

    public void SetCoin(int coin)
    {
       
    }
}
