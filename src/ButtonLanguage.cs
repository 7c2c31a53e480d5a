/*
 * Shows the saved language flag and switches between two languages. OnEnable reads the index
 * stored under "LanguageIndex" and shows the matching flag. SetFlags flips that index between 0
 * and 8, saves it, applies the language through the localization manager, and asks the settings
 * dialog and the main menu to redraw their text.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonLanguage : MonoBehaviour
{
    /// <summary>
    /// Example script that shows how to use buttons to change current language
    /// </summary>
    int currentLanguageIndex;
    public Image flagImage;
    public Sprite[] flagList;

    void OnEnable()
    {
        // A missing key reads as 0, so on first launch the flag at index 0 is shown.
        currentLanguageIndex = PlayerPrefs.GetInt("LanguageIndex");
        flagImage.sprite = flagList[currentLanguageIndex];
    }


    public void SetFlags()
    {
        GleyLocalization.LocalizationManager.Instance.SetCurrentLanguage(SupportedLanguages.English);//default language is English
        if (currentLanguageIndex == 0)
        {
            // Index 8 is used directly, so flagList needs at least nine entries.
            currentLanguageIndex = 8;
        }
        else
        {
            currentLanguageIndex = 0;
        }
        PlayerPrefs.SetInt("LanguageIndex", currentLanguageIndex);
        flagImage.sprite = flagList[currentLanguageIndex];
        GleyLocalization.LocalizationManager.Instance.SetCurrentLanguage(GleyLocalization.LocalizationManager.Instance.GetLanguagueByIndex(currentLanguageIndex));
        // Both SettingDialog.instance and MainMenu.instance must be alive here, or these calls
        // throw.
        SettingDialog.instance.UpdateLang();
        MainMenu.instance.UpdateLang();
    }
}
