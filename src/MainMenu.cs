/*
 * Runs the home screen. Start makes the furthest unlocked level the one Play will load, starts the
 * home music, shows the saved coins, and uses the Android-side order, reward and channel values to
 * show or hide the gift, title and extra buttons. The purchase and video rewards add coins
 * straight to PlayerPrefs. UpdateLang rewrites every localized label, and the language button
 * calls it too.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
    public Button btnLevelSelection, btnPlay, btnDailyChallenge;
    public GameObject loadingPanel;
    public GameObject uiBottom;
    public GameObject levelSelectionPanel;
    public GameObject settingPanel;
    bool isClickPlay;
    public Text currentLevelText;
    public Text tapToPlayTxt;
    int currentLevel;
    public static MainMenu instance;
    public int currentCoin;

    public GameObject gift;
    public GameObject gift2;
    public GameObject title;
    public GameObject kf;
    public GameObject moreBtn;
    public GameObject ys;
    public Text YS,MORE,KF;
    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        currentLevel = PlayerPrefs.GetInt("UnlockLevel");
        // Play then loads the Game scene at the furthest unlocked level, not the last level
        // selected.
        PlayerPrefs.SetInt("CurrentLevel", currentLevel);
        AudioManager.instance.PlayHomeMusic();
        UpdateLang();
        currentCoin = PlayerPrefs.GetInt("Coin");
        LeftUI.instance.UpdateUICoin(currentCoin);

        gift.SetActive(Constant.GetInstance.getOrder());
        gift2.SetActive(Constant.GetInstance.getReward());

        // Every getChannel call queries the Android side again rather than reading the cached
        // field.
        title.SetActive(Constant.GetInstance.getChannel()=="overseas"?false:true);
        Debug.Log("主界面");
        Constant.GetInstance.changeState(1);

        // These buttons are optional; a null reference is skipped rather than throwing.
        if(kf){
            kf.SetActive(Constant.GetInstance.getChannel()=="none"?false:true);
        }

        if(ys){
            ys.SetActive(Constant.GetInstance.getChannel()=="none"?false:true);
        }

        if(moreBtn){
            moreBtn.SetActive(Constant.GetInstance.getChannel()=="oppo"?true:false);
        }
    }

    public void clickYS(){
        Constant.GetInstance.clickYS();
    }

    public void moreGame() {
        Constant.GetInstance.moreGame();
    }

    void OnEnable()
    {
        // OnEnable runs before Start, so the first pass shows level 1. The UpdateLang call in
        // Start corrects it once currentLevel has been read.
        UpdateLang();
    }

    void OnButtonDailyChallengeClick()
    {
    }

    void OnDisable()
    {

    }

    public void ShowSetting()
    {
        AudioManager.instance.PlayClick();
        settingPanel.SetActive(true);
        Debug.Log("设置");
        Constant.GetInstance.changeState(0);
    }

    public void ShowShop()
    {

    }

    public void ShowSkin()
    {

    }

    public void Rate()
    {

    }

    public void ShowLevelSelection()
    {
        AudioManager.instance.PlayClick();
        levelSelectionPanel.SetActive(true);
        Debug.Log("选关");
        Constant.GetInstance.changeState(0);
    }

    public void OnButtonPlayClick()
    {
        AudioManager.instance.PlayClick();
        SceneManager.LoadScene("Game");
    }

    public void RemoveAds()
    {

    }

    public void UpdateLang()
    {
        // Stored levels are 0-based. An UnlockLevel of 0 shows the localized "level" word followed
        // by 1.
        currentLevelText.text = GleyLocalization.Manager.GetText("level") + " " + (currentLevel + 1).ToString();
        tapToPlayTxt.text = GleyLocalization.Manager.GetText("tap_to_play");

        YS.text= GleyLocalization.Manager.GetText("ys");
        MORE.text= GleyLocalization.Manager.GetText("more");
        KF.text= GleyLocalization.Manager.GetText("kf");
    }

    public void clickGift()
    {
        Constant.GetInstance.pay(0);
    }

    public void buySuccess()
    {
        // Saves first and then reads back, so the field matches the stored coin value: 300 coins
        // become 800.
        PlayerPrefs.SetInt("Coin", currentCoin + 500);
        currentCoin = PlayerPrefs.GetInt("Coin");
        LeftUI.instance.UpdateUICoin(currentCoin);
    }

    public void clickGift2()
    {
        Constant.GetInstance.openVideo(0);
    }

    public void getReward()
    {
        PlayerPrefs.SetInt("Coin", currentCoin + 200);
        currentCoin = PlayerPrefs.GetInt("Coin");
        LeftUI.instance.UpdateUICoin(currentCoin);
    }
}
