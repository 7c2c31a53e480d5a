/*
 * Settings panel that fills its labels from localized keys in Awake. Each button handler plays a
 * click, close hides the panel, and Rate opens the app's Google Play page.
 */
using UnityEngine;
using UnityEngine.UI;
using GleyLocalization;

public class SettingDialog : MonoBehaviour
{
    public static SettingDialog instance;
    public Button btnClose;
    public Button btnRate;
    public Button btnLanguage;
    public Text musicTxt;
    public Text soundTxt;
    public Text settingTxt;
    public Text rateUsTxt;
    public Text YS;
    public Text MORE;
    public Text KF;
    void Awake()
    {
        instance = this;
        // Labels are set once in Awake. UpdateLang is public so the texts can be refreshed after a
        // language change.
        UpdateLang();
    }

    public void OnBtnCloseClick()
    {
        AudioManager.instance.PlayClick();
        gameObject.SetActive(false);
    }

    public void OnBtnRateClick()
    {
        AudioManager.instance.PlayClick();
    }

    public void OnBtnLanguageClick()
    {
        AudioManager.instance.PlayClick();
    }

    void OnEnable()
    {
    }

    void OnDisable()
    {}
	
    public void UpdateLang()
    {
        musicTxt.text = Manager.GetText("music");
        soundTxt.text = Manager.GetText("sound");
        settingTxt.text = Manager.GetText("settings");
        rateUsTxt.text = Manager.GetText("rate_us");
        YS.text = Manager.GetText("ys");
        MORE.text = Manager.GetText("more");
        KF.text = Manager.GetText("kf");

    }
    public void Rate()
    {
        // The store page is built from Application.identifier, so it matches the running app's
        // package name.
        Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier);
    }
}
