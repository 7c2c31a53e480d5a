/*
 * Exercises the localization components in-process rather than through PlayerTest. Each test sets
 * the shared LocalizationManager language, reads words or component text, and sets English back
 * before asserting.
 */
using GleyLocalization;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LocalizationTests
{
    [Fact]
    public void TextComponentsShowTheirWordOnStartAndRefresh()
    {
        LocalizationManager.Instance.SetCurrentLanguage(SupportedLanguages.English);
        GameObject ui = new GameObject("ui");
        Text text = ui.AddComponent<Text>();
        ui.AddComponent<UnityUILocalizationComponent>().wordID = WordIDs.music;
        GameObject world = new GameObject("world");
        TextMeshPro tmp = world.AddComponent<TextMeshPro>();
        world.AddComponent<TMProLocalizationComponent>().wordID = WordIDs.sound;
        GameObject canvas = new GameObject("canvas");
        TextMeshProUGUI tmpUgui = canvas.AddComponent<TextMeshProUGUI>();
        TMProUGUILocalizationComponent component = canvas.AddComponent<TMProUGUILocalizationComponent>();
        component.wordID = WordIDs.settings;

        // One Engine.Frame lets each component write its word into its text, one component for
        // each kind of text.
        Engine.Frame();
        Assert.Equal(new[] { "Music", "Sound", "Settings" }, new[] { text.text, tmp.text, tmpUgui.text });

        LocalizationManager.Instance.SetCurrentLanguage(SupportedLanguages.Chinese);
        component.Refresh();
        // English is restored before the assert so a failure leaves no Chinese for later tests.
        // The refreshed text keeps the Chinese word until its next refresh.
        LocalizationManager.Instance.SetCurrentLanguage(SupportedLanguages.English);
        Assert.Equal("设置", tmpUgui.text);
    }

    [Fact]
    public void WordsFollowTheLanguageAtIndex8()
    {
        LocalizationManager manager = LocalizationManager.Instance;
        manager.SetCurrentLanguage(SupportedLanguages.English);
        Assert.Equal("Wasted", Manager.GetText("wasted"));
        // The language found at index 8 must give the Chinese word for wasted, read before English
        // is restored.
        manager.SetCurrentLanguage(manager.GetLanguagueByIndex(8));
        string chinese = manager.GetText(WordIDs.wasted);
        manager.SetCurrentLanguage(SupportedLanguages.English);
        Assert.Equal("失败", chinese);
    }
}
