/*
 * Each test runs the game as a separate process through PlayerTest.Play. It feeds wait, send and
 * show commands, starts on the home menu and checks the text screens the game prints. Saved
 * progress is seeded by writing the per-test prefs file before Play and is read back through Saved
 * afterwards. Because that file lasts for the whole test, later Play calls in one test start from
 * what earlier ones saved. Channel and feature switches come in as environment settings such as
 * ANDROID_GETCHANNEL.
 */
using System.IO;
using Xunit;

public class HomeTests : PlayerTest
{
    [Fact]
    public void StartShowsTheHealthNoticeThenHome()
    {
        // screens[k] runs from the k-th show up to the next one. So screens[1] is taken at 2 s,
        // still on the health notice, and screens[2] at 2.6 s, after the switch to MainMenu.
        string[][] screens = Play("wait 2\nshow\nwait 0.6\nshow\n");
        Assert.Contains("  health [health]", screens[1]);
        Assert.DoesNotContain("MainMenu", screens[1]);
        Assert.Contains("MainMenu", screens[2]);
        // With the overseas channel, MainMenu is already up after 0.1 s, so the notice is skipped
        // there.
        Assert.Contains("MainMenu", Play("wait 0.1\nshow\n", "ANDROID_GETCHANNEL=overseas")[1]);
    }

    [Fact]
    public void HomeShowsTheNewestLevelCoinsAndWhatTheChannelAllows()
    {
        // A saved UnlockLevel of 1 is shown as Level 2, one more than the stored value, while the
        // coin count is shown as stored.
        File.WriteAllText(prefs, "UnlockLevel=1\nCoin=300\n");
        string[][] screens = Play("wait 3\nshow\nsend MainMenu OnButtonPlayClick\nshow\n");
        // screens[0] holds what printed before the first show: here the home music at volume 1,
        // since nothing saved turns music off.
        Assert.Contains("[audio] _homeMusicClip at volume 1", screens[0]);
        Assert.Contains("  currentLevelText: Level 2", screens[1]);
        Assert.Contains("  GoldTxt: 300", screens[1]);
        Assert.Contains("  title [title]", screens[1]);
        // With no channel setting, the title shows but the customer service and gift entries stay
        // hidden.
        Assert.DoesNotContain("  kf: Customer service", screens[1]);
        Assert.DoesNotContain("  gift [gift]", screens[1]);
        Assert.Contains("GamePlayMenu", screens[2]);

        // Play splits each setting at '=' into an environment variable. This channel, with reward
        // and order switched on, shows every extra entry.
        string[] oppo = Play("wait 3\nshow\n", "ANDROID_GETCHANNEL=oppo", "ANDROID_GETREWARD=true", "ANDROID_GETORDER=true")[1];
        Assert.Contains("  kf: Customer service", oppo);
        Assert.Contains("  ys: Privacy policy", oppo);
        Assert.Contains("  moreBtn: More games", oppo);
        Assert.Contains("  gift [gift]", oppo);
        Assert.Contains("  gift2 [gift2]", oppo);

        // The overseas channel drops the title and the more-games button but keeps customer
        // service.
        string[] overseas = Play("wait 1\nshow\n", "ANDROID_GETCHANNEL=overseas")[1];
        Assert.DoesNotContain("  title [title]", overseas);
        Assert.DoesNotContain("  moreBtn: More games", overseas);
        Assert.Contains("  kf: Customer service", overseas);
    }

    [Fact]
    public void LevelSelectionOpensOnlyUnlockedLevels()
    {
        // With no saved progress only the first level is open. SelectLevel 1 targets the locked
        // second item and leaves the menu up, while the close button removes it.
        string[][] screens = Play("wait 3\nsend MainMenu ShowLevelSelection\nshow\nsend LevelSelectionMenu SelectLevel 1\nshow\nsend LevelSelectionMenu OnBtnCloseClick\nshow\n");
        Assert.Contains("  levelTxt: Choose level", screens[1]);
        Assert.Contains("  item1 [currentSpr]", screens[1]);
        Assert.Contains("    Text: 1", screens[1]);
        Assert.Contains("  item2 [lockSpr]", screens[1]);
        Assert.Contains("LevelSelectionMenu", screens[2]);
        Assert.DoesNotContain("LevelSelectionMenu", screens[3]);

        File.WriteAllText(prefs, "UnlockLevel=1\n");
        // After UnlockLevel=1 the first item is marked unlocked and the second current.
        // SelectLevel takes a zero-based index, so 0 opens level 1.
        screens = Play("wait 3\nsend MainMenu ShowLevelSelection\nshow\nsend LevelSelectionMenu SelectLevel 0\nwait 0.1\nshow\n");
        Assert.Contains("  item1 [unlockSpr]", screens[1]);
        Assert.Contains("  item2 [currentSpr]", screens[1]);
        Assert.Contains("  levelTxt: 1", screens[2]);
    }

    [Fact]
    public void SettingsSwitchSoundAndMusicAndKeepThemAcrossARestart()
    {
        // screens[1] also carries the output of Rate and close, which come after the show. The
        // click there is at volume 0 because sound was just switched off.
        string[][] screens = Play("wait 3\nsend MainMenu ShowSetting\nsend SoundClick OnBtnSoundClick\nsend SoundClick OnBtnMusicClick\nshow\nsend SettingDialog Rate\nsend SettingDialog OnBtnCloseClick\nshow\n");
        Assert.Contains("  soundTxt: Sound", screens[1]);
        Assert.Contains("    soundImg [imgSoundOff]", screens[1]);
        Assert.Contains("    musicImg [imgMusicOff]", screens[1]);
        Assert.Contains("[url] https://play.google.com/store/apps/details?id=com.example.puzzle", screens[1]);
        Assert.Contains("[audio] _clickClip at volume 0", screens[1]);
        Assert.DoesNotContain("SettingDialog", screens[2]);
        Assert.Contains("Sound=0", Saved);
        Assert.Contains("Music=0", Saved);

        // This run starts from the saved Sound=0 and Music=0, so home music starts at volume 0 and
        // both icons show off. The rate click stays silent because music, not sound, is switched
        // back first.
        screens = Play("wait 3\nsend MainMenu ShowSetting\nshow\nsend SoundClick OnBtnMusicClick\nsend SettingDialog OnBtnRateClick\nsend SoundClick OnBtnSoundClick\nshow\n");
        Assert.Contains("[audio] _homeMusicClip at volume 0", screens[0]);
        Assert.Contains("    soundImg [imgSoundOff]", screens[1]);
        Assert.Contains("    musicImg [imgMusicOff]", screens[1]);
        Assert.Contains("[audio] _clickClip at volume 0", screens[1]);
        Assert.Contains("    soundImg [imgSoundOn]", screens[2]);
        Assert.Contains("    musicImg [imgMusicOn]", screens[2]);
        Assert.Contains("Sound=1", Saved);
        Assert.Contains("Music=1", Saved);

        screens = Play("wait 3\nsend MainMenu ShowSetting\nsend SoundClick OnBtnMusicClick\nshow\nsend SettingDialog OnBtnRateClick\n");
        Assert.Contains("[audio] _clickClip at volume 1", screens[1]);
        // A fresh run keeps music off but sound on, so the click heard while opening settings
        // plays at volume 1.
        screens = Play("wait 3\nsend MainMenu ShowSetting\n");
        Assert.Contains("[audio] _homeMusicClip at volume 0", screens[0]);
        Assert.Contains("[audio] _clickClip at volume 1", screens[0]);
    }

    [Fact]
    public void LanguageFlagSwitchesHomeAndSettingsAndIsKept()
    {
        // One SetFlags switches English to Chinese on both the home and the settings texts.
        string[] chinese = Play("wait 3\nsend MainMenu ShowSetting\nsend ButtonLanguage SetFlags\nshow\n")[1];
        Assert.Contains("  currentLevelText: 关卡 1", chinese);
        Assert.Contains("  settingTxt: 设置", chinese);
        Assert.Contains("    flagImage [flag Chinese]", chinese);

        // The language choice is saved, so this run starts in Chinese and SetFlags brings English
        // back.
        string[][] screens = Play("wait 3\nsend MainMenu ShowSetting\nshow\nsend ButtonLanguage SetFlags\nshow\n");
        Assert.Contains("  tapToPlayTxt: 点击开始", screens[1]);
        Assert.Contains("    flagImage [flag Chinese]", screens[1]);
        Assert.Contains("  currentLevelText: Level 1", screens[2]);
        Assert.Contains("  settingTxt: Settings", screens[2]);
        Assert.Contains("    flagImage [flag English]", screens[2]);
    }

    [Fact]
    public void MenuGiftIsUnpaidAndItsVideoGives200Coins()
    {
        // The first gift calls pay(0) and adds no coins. The second gift opens video 0, and only
        // getReward adds the 200 coins, which are then saved.
        string[][] screens = Play("wait 3\nsend MainMenu clickGift\nshow\nsend MainMenu clickGift2\nsend MainMenu getReward\nshow\n", "ANDROID_GETORDER=true", "ANDROID_GETREWARD=true");
        Assert.Contains("[android] pay(0)", screens[0]);
        Assert.Contains("  GoldTxt: 0", screens[1]);
        Assert.Contains("[android] openVideo(0)", screens[1]);
        Assert.Contains("  GoldTxt: 200", screens[2]);
        Assert.Contains("Coin=200", Saved);
    }
}
