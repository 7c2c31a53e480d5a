using UnityEngine;
namespace GleyLocalization
{
    /// <summary>
    /// Holds all texts, read from Resources/AllAppTexts, and the current language
    /// </summary>
    public class LocalizationManager
    {
        static LocalizationManager instance;
        AllAppTexts allWords;
        SupportedLanguages currentLanguage;

        public static LocalizationManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new LocalizationManager();
                }
                return instance;
            }
        }

        /// <summary>
        /// Starts in the language saved under "LanguageIndex" by ButtonLanguage, English when none is saved.
        /// </summary>
        LocalizationManager()
        {
            allWords = JsonUtility.FromJson<AllAppTexts>(Resources.Load<TextAsset>("AllAppTexts").text);
            currentLanguage = GetLanguagueByIndex(PlayerPrefs.GetInt("LanguageIndex"));
        }

        public void SetCurrentLanguage(SupportedLanguages language)
        {
            currentLanguage = language;
        }

        public SupportedLanguages GetLanguagueByIndex(int index)
        {
            return (SupportedLanguages)index;
        }

        /// <summary>
        /// The text in the current language; English where it has no translation
        /// </summary>
        public string GetText(WordIDs wordID)
        {
            TranslatedWord word = allWords.allText.Find(w => w.ID == wordID.ToString());
            TranslatedWord.Translation translation = word.translations.Find(t => t.language == currentLanguage.ToString())
                ?? word.translations.Find(t => t.language == SupportedLanguages.English.ToString());
            return translation.text;
        }
    }
}
