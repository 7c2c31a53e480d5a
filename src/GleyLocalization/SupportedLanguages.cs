/// <summary>
/// The languages that texts can be given in; the index is the one saved under "LanguageIndex".
/// </summary>
public enum SupportedLanguages
{
    English,
    French,
    German,
    Spanish,
    Italian,
    Portuguese,
    Russian,
    Japanese,
    Chinese
}
