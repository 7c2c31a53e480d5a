/*
 * Plays through levels from the home menu. Play1 opens level 1 and waits for its first question,
 * and picks are sent to OptionController as OnOptBtn1Click or OnOptBtn2Click. Waits let the
 * result, victory, revive and game-over dialogs appear before a show. Stages reads the stage
 * markers on each screen to check which questions counted as right, wrong or unreached. A saved
 * UnlockLevel picks which level Play opens, and Coin sets the starting coins.
 */
using System.IO;
using System.Linq;
using Xunit;

public class LevelTests : PlayerTest
{
    /// <summary>
    /// Three seconds on the home screen, then Play, then 3.1 s for the level's first question to
    /// open.
    /// </summary>
    const string Play1 = "wait 3\nsend MainMenu OnButtonPlayClick\nwait 3.1\n";
    // Level 2 from Home: its first question open, answered right, then its second question open.
    const string Play2ToQuestion2 = Play1 + "send OptionController OnOptBtn2Click\nwait 3.1\n";

    [Fact]
    public void LevelShowsItsQuestionAndTakesOnePick()
    {
        // Both picks are sent before the next show, so their audio lands in screens[1]. One
        // correct clip and no incorrect clip show that the second pick is ignored.
        string[][] screens = Play(Play1 + "show\nsend OptionController OnOptBtn1Click\nsend OptionController OnOptBtn2Click\nshow\nsend GameManager menu\nshow\n");
        Assert.Contains(screens[0], l => l.StartsWith("[audio] _gamePlayMusicClip"));
        Assert.Contains("  levelTxt: 1", screens[1]);
        Assert.Contains("  nextLevelTxt: 2", screens[1]);
        Assert.Contains("  GoldTxt: 0", screens[1]);
        Assert.Contains("Main Camera at x 4.9700003", screens[1]);
        Assert.Contains("  Girl at x 2", screens[1]);
        Assert.Contains("  answerIcon1 [Q1.Option1]", screens[1]);
        Assert.Contains("  answerIcon2 [Q1.Option2]", screens[1]);
        Assert.Single(screens[1], l => l.StartsWith("[audio] _correctClip"));
        Assert.DoesNotContain("[audio] _inCorrectClip at volume 1", screens[1]);
        Assert.Contains("  resultIcon1 [trueSprite]", screens[2]);
        Assert.DoesNotContain("  resultIcon2 [resultIcon2]", screens[2]);
        // In level 1 a single right pick marks all three stage markers as success.
        Assert.Equal(new[] { "levelSuccess", "levelSuccess", "levelSuccess" }, Stages(screens[2]));
        Assert.Contains("MainMenu", screens[3]);
    }

    [Fact]
    public void LaterLevelsMarkOnlyTheStagesReached()
    {
        // UnlockLevel=1 makes Play open level 2. There option 2 is right on the first question and
        // wrong on the second.
        File.WriteAllText(prefs, "UnlockLevel=1\n");
        string[][] screens = Play(Play2ToQuestion2 + "show\nsend OptionController OnOptBtn2Click\nshow\n");
        // Only the stages reached change: after question 1 the rest stay normal, and the wrong
        // pick marks just the second as fail.
        Assert.Equal(new[] { "levelSuccess", "levelNormal", "levelNormal" }, Stages(screens[1]));
        Assert.Contains("  answerIcon1 [Q2.Option1]", screens[1]);
        Assert.Contains("[audio] _inCorrectClip at volume 1", screens[1]);
        Assert.Equal(new[] { "levelSuccess", "levelFail", "levelNormal" }, Stages(screens[2]));
    }

    [Fact]
    public void VictoryUnlocksFromTheNewestLevelOnlyAndLeadsToTheNextLevel()
    {
        // A right pick plus 2.1 s brings up the victory dialog, worth 100 coins.
        string win1 = "send OptionController OnOptBtn1Click\nwait 2.1\n";
        // The next-level button appears only after a further 3 s. Restarting replays level 1 from
        // question 1, and a second win there must not raise UnlockLevel past 1, while coins add up
        // to 200.
        string[][] screens = Play(Play1 + win1 + "show\nwait 3\nshow\nsend VictoryDialog OnBtnRestartClick\nwait 3.1\nshow\n" + win1 + "wait 3\nsend VictoryDialog OnBtnNextLevelClick\nwait 0.1\nshow\n");
        Assert.Contains("  coinTxt: 100", screens[1]);
        Assert.Contains("  GoldTxt: 100", screens[1]);
        Assert.DoesNotContain("  btnPlayNextLevel", screens[1]);
        Assert.Contains("  btnPlayNextLevel", screens[2]);
        Assert.Contains("  btnReset", screens[2]);
        Assert.DoesNotContain("VictoryDialog", screens[3]);
        Assert.Contains("  answerIcon1 [Q1.Option1]", screens[3]);
        Assert.Equal(new[] { "levelNormal", "levelNormal", "levelNormal" }, Stages(screens[3]));
        Assert.Contains("  levelTxt: 2", screens[4]);
        Assert.Contains("UnlockLevel=1", Saved);
        Assert.Contains("Coin=200", Saved);
    }

    [Fact]
    public void LastLevelLeadsToEndWhoseRestartWipesProgress()
    {
        // Starting level 2 with 300 coins, clearing it and pressing next level reaches ENDSCENE.
        // Its RESTART clears coins and progress back to Level 1.
        File.WriteAllText(prefs, "UnlockLevel=1\nCoin=300\n");
        string[][] screens = Play(Play2ToQuestion2 + "send OptionController OnOptBtn1Click\nwait 4\nsend OptionController OnOptBtn2Click\nwait 5\n"
            + "send VictoryDialog OnBtnNextLevelClick\nshow\nsend ENDSCENE RESTART\nwait 0.1\nshow\n");
        Assert.Contains("ENDSCENE", screens[1]);
        Assert.Contains("  currentLevelText: Level 1", screens[2]);
        Assert.Contains("  GoldTxt: 0", screens[2]);
        Assert.DoesNotContain("UnlockLevel=2", Saved);
    }

    [Fact]
    public void FailOnTheFirstQuestionShowsGameOverThenRestartsTheLevel()
    {
        // Even with 500 coins, a miss on level 1 marks every stage failed and goes straight to
        // game over. After 6 s the game restarts level 1 with fresh stages.
        File.WriteAllText(prefs, "Coin=500\n");
        string[][] screens = Play(Play1 + "send OptionController OnOptBtn2Click\nshow\nwait 2.5\nshow\nwait 6\nshow\n");
        Assert.Equal(new[] { "levelFail", "levelFail", "levelFail" }, Stages(screens[1]));
        Assert.Contains("  centerText: Wasted", screens[2]);
        Assert.DoesNotContain("GameoverDialog [panel]", screens[3]);
        Assert.Contains("  answerIcon1 [Q1.Option1]", screens[3]);
        Assert.Equal(new[] { "levelNormal", "levelNormal", "levelNormal" }, Stages(screens[3]));
    }

    [Fact]
    public void ReviveCostsCoinsAndResumesTheQuestionOrIsSkipped()
    {
        // With 400 coins, a miss on level 2's second question opens a revive dialog that counts
        // down from 3. Without the reward switch it offers a coin button but no video one. The
        // coin revive resumes the same question and leaves 200, so it costs 200.
        File.WriteAllText(prefs, "UnlockLevel=1\nCoin=400\n");
        string fail2 = "send OptionController OnOptBtn2Click\nwait 2.1\n";
        string[][] screens = Play(Play2ToQuestion2 + fail2 + "wait 1\nshow\nsend ReviveDialog OnBtnWatchVideoClick\nwait 0.6\nshow\n" + fail2 + "send ReviveDialog OnBtnSkipClick\nwait 0.5\nshow\n");
        Assert.Contains("  count: 3", screens[1]);
        Assert.Contains("  btnWatchVideo: Continue ?", screens[1]);
        Assert.DoesNotContain("  videoBtn: Revive", screens[1]);
        Assert.Contains("  answerIcon1 [Q2.Option1]", screens[2]);
        Assert.Contains("  GoldTxt: 200", screens[2]);
        // After a second miss, the skip button ends in game over.
        Assert.Contains("  centerText: Wasted", screens[3]);
        Assert.DoesNotContain("ReviveDialog", screens[3]);

        // 100 coins is below that cost, so the same miss gives game over with no revive.
        File.WriteAllText(prefs, "UnlockLevel=1\nCoin=100\n");
        Assert.Contains("  centerText: Wasted", Play(Play2ToQuestion2 + fail2 + "wait 0.5\nshow\n")[1]);
    }

    [Fact]
    public void VideosGiveCoinsOnVictoryAndAFreeRevive()
    {
        // With rewards on, the victory video opens video 1. getRreward adds 200 to the 100 won,
        // giving 300, and hides the claim button.
        string[][] screens = Play(Play1 + "send OptionController OnOptBtn1Click\nwait 2.1\nshow\nsend VictoryDialog OnBtnWatchClick\nsend VictoryDialog getRreward\nshow\n", "ANDROID_GETREWARD=true");
        Assert.Contains("  watchVideo: Claim", screens[1]);
        Assert.Contains("[android] openVideo(1)", screens[1]);
        Assert.DoesNotContain("  watchVideo: Claim", screens[2]);
        Assert.Contains("  GoldTxt: 300", screens[2]);

        File.WriteAllText(prefs, "UnlockLevel=1\n");
        // With no coins and rewards on, the revive dialog offers the video instead of the coin
        // button. Its reward resumes question 2 without spending coins.
        screens = Play(Play2ToQuestion2 + "send OptionController OnOptBtn2Click\nwait 2.1\nshow\nsend ReviveDialog clickVideo\nsend ReviveDialog getReward\nwait 0.6\nshow\n", "ANDROID_GETREWARD=true");
        Assert.Contains("  videoBtn: Revive", screens[1]);
        Assert.DoesNotContain("  btnWatchVideo: Continue ?", screens[1]);
        Assert.Contains("[android] openVideo(2)", screens[1]);
        Assert.Contains("  answerIcon1 [Q2.Option1]", screens[2]);
        Assert.Contains("  GoldTxt: 0", screens[2]);
    }

    static string[] Stages(string[] screen)
    {
        // Takes the text inside the first brackets of each stage line. For example, "  stage1
        // [levelSuccess]" splits into "  stage1 ", "levelSuccess" and "", giving levelSuccess.
        return screen.Where(l => l.StartsWith("  stage")).Select(l => l.Split('[', ']')[1]).ToArray();
    }
}
