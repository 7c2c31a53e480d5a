// The host's part and the program's start: builds the scenes and prefabs as Unity's scene files would
// (every sprite and clip a blank placeholder named after its field), loads Health, then runs frames and
// reads the player's input as typed commands: wait SECONDS, send OBJECT METHOD [INT], show.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Each scene and prefab is built anew by code on every load or Instantiate. A scene change removes
/// the previous roots, except those kept by DontDestroyOnLoad.
/// </summary>
static class Program
{
    /// <summary>
    /// Sets both LevelManager.totalLevel and how many items the level selection builds, matching
    /// the two level resources that Main registers.
    /// </summary>
    const int TotalLevel = 2;

    static void Main()
    {
        Application.identifier = "com.example.puzzle";
        // These names are the ones SceneManager.LoadScene looks up. A builder runs only when its
        // load takes effect at the end of a frame.
        Engine.AddScene("Health", Health);
        Engine.AddScene("Home", Home);
        Engine.AddScene("Game", Game);
        Engine.AddScene("End", () => Add<ENDSCENE>("ENDSCENE"));
        // Level 1 has one question, answered 1, and level 2 has three, answered 2, 1, 2. The
        // Prefab is only a recipe: each Instantiate calls Level again.
        Engine.AddResource("level/Level1", new Prefab("Level1", () => Level(1, new[] { 1 })));
        Engine.AddResource("level/Level2", new Prefab("Level2", () => Level(2, new[] { 2, 1, 2 })));
        // LoadScene only records the name, so this first Frame builds and wakes Health at its end.
        // Start for its scripts runs on the next frame, which is the first one a command advances.
        SceneManager.LoadScene("Health");
        Engine.Frame();
        // Nothing advances between commands, so time passes only through wait and send.
        for (string line; (line = Console.ReadLine()) != null;)
        {
            // Empty entries are dropped, so runs of spaces are harmless, and a blank line matches
            // no branch and prints nothing.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 2 && words[0] == "wait")
            {
                // The invariant culture makes the point the decimal separator everywhere. The
                // seconds become frames at 60 a second, so wait 1.5 runs 90 frames.
                Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
            }
            else if (words.Length >= 3 && words[0] == "send")
            {
                // Only objects active in the hierarchy are found, and the first one with that name
                // wins.
                GameObject target = GameObject.Find(words[1]);
                if (target == null)
                {
                    Console.WriteLine("no active object " + words[1]);
                    continue;
                }
                // With a fourth word, the method receives that int as its one argument. Without
                // one, null is passed, and SendMessage turns that into a call with no arguments.
                // Words after the fourth are ignored.
                target.SendMessage(words[2], words.Length > 3 ? int.Parse(words[3]) : null);
                // This frame lets the Destroys and scene loads that the message asked for take
                // effect before the next command.
                Engine.Frame();
            }
            else if (words.Length == 1 && words[0] == "show")
            {
                Console.WriteLine("--- screen");
                // Only active roots are listed, and each one prints its own subtree.
                foreach (Transform root in Object.FindObjectsOfType(typeof(Transform)).Cast<Transform>().Where(t => t.parent == null))
                {
                    Show(root, 0);
                }
            }
            else if (words.Length > 0)
            {
                // This is also reached by a known word with the wrong count, such as wait with no
                // seconds.
                Console.WriteLine("commands: wait SECONDS | send OBJECT METHOD [INT] | show");
            }
        }
    }

    /// <summary>
    /// An active object with the text of its Text, the sprite of its Image and where it stands;
    /// one scaled to zero is not seen, nor is what it holds.
    /// </summary>
    static void Show(Transform t, int depth)
    {
        // ReviveDialog and VictoryDialog build buttons scaled to zero, and this check keeps them
        // and their children out of the listing until their scale changes.
        if (!t.gameObject.activeSelf || t.localScale.x == 0)
        {
            return;
        }
        string line = new string(' ', 2 * depth) + t.gameObject.name;
        Text text = t.GetComponent<Text>();
        Image image = t.GetComponent<Image>();
        line += text != null ? ": " + text.text : "";
        // An Image with no sprite prints as empty brackets, as the level items do.
        line += image != null ? " [" + image.sprite?.name + "]" : "";
        // Only a non-zero x is printed, so the level's Girl shows as at x 2.
        line += t.position.x != 0 ? " at x " + t.position.x.ToString(CultureInfo.InvariantCulture) : "";
        Console.WriteLine(line);
        for (int i = 0; i < t.childCount; i++)
        {
            Show(t.GetChild(i), depth + 1);
        }
    }

    /// <summary>
    /// A new object joins the engine's fresh list and is woken at the next WakeFresh, either at the
    /// end of a scene build or inside Instantiate. Turning it inactive here, before that wake,
    /// calls no OnDisable; it and its children then wake only on SetActive(true).
    /// </summary>
    static GameObject Obj(string name, GameObject parent, bool active = true)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent?.transform);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Blank runs before the caller sets any field, so the caller's own assignments replace the
    /// placeholders.
    /// </summary>
    static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component, new()
    {
        return Blank(Obj(name, parent, active).AddComponent<T>());
    }

    static Text Label(string name, GameObject parent, bool active = true)
    {
        return Add<Text>(name, parent, active);
    }

    static Image Pic(string name, GameObject parent, bool active = true)
    {
        Image image = Add<Image>(name, parent, active);
        // Because the sprite is named after the object, show prints a line such as soundImg
        // [soundImg].
        image.sprite = new Sprite { name = name };
        return image;
    }

    /// <summary>
    /// Gives each Sprite and AudioClip field of a script a blank placeholder named after the field.
    /// </summary>
    static T Blank<T>(T script) where T : Component
    {
        // Only fields whose type is exactly Sprite or AudioClip match. Arrays such as
        // _gamePlayMusicClip and flagList are skipped, which is why Home fills them by hand. The
        // public fields of the static type T are read, inherited ones included.
        foreach (FieldInfo field in typeof(T).GetFields().Where(f => f.FieldType == typeof(Sprite) || f.FieldType == typeof(AudioClip)))
        {
            Object asset = (Object)Activator.CreateInstance(field.FieldType);
            asset.name = field.Name;
            field.SetValue(script, asset);
        }
        return script;
    }

    static void Health()
    {
        Health health = Add<Health>("Health");
        health.health = Pic("health", health.gameObject, false).gameObject;
    }

    static void LeftUI()
    {
        // Home and Game each build their own LeftUI, because a scene load removes the other
        // scene's roots.
        LeftUI left = Add<LeftUI>("LeftUI");
        left.GoldTxt = Label("GoldTxt", left.gameObject);
    }

    static void Home()
    {
        AudioManager audio = Add<AudioManager>("AudioManager");
        // Both sources sit on the AudioManager object, and only these two fields tell sound and
        // music apart.
        audio._soundSource = audio.gameObject.AddComponent<AudioSource>();
        audio._musicSource = audio.gameObject.AddComponent<AudioSource>();
        audio._gamePlayMusicClip = new[] { new AudioClip { name = "_gamePlayMusicClip[0]" }, new AudioClip { name = "_gamePlayMusicClip[1]" } };
        LeftUI();

        MainMenu menu = Add<MainMenu>("MainMenu");
        GameObject m = menu.gameObject;
        menu.currentLevelText = Label("currentLevelText", m);
        menu.tapToPlayTxt = Label("tapToPlayTxt", m);
        menu.title = Pic("title", m, false).gameObject;
        menu.gift = Pic("gift", m, false).gameObject;
        menu.gift2 = Pic("gift2", m, false).gameObject;
        // Each of these labels is stored twice, once as its Text and once as its object.
        menu.KF = Label("kf", m, false);
        menu.kf = menu.KF.gameObject;
        menu.YS = Label("ys", m, false);
        menu.ys = menu.YS.gameObject;
        menu.MORE = Label("moreBtn", m, false);
        menu.moreBtn = menu.MORE.gameObject;

        // The panel is built inactive, so it and its items stay unwoken until SetActive(true) is
        // called on levelSelectionPanel.
        LevelSelectionMenu levels = Add<LevelSelectionMenu>("LevelSelectionMenu", null, false);
        menu.levelSelectionPanel = levels.gameObject;
        levels.levelTxt = Label("levelTxt", levels.gameObject);
        levels.levelItemLst = new List<GameObject>();
        for (int i = 1; i <= TotalLevel; i++)
        {
            // Each item's Image has no sprite, and its child label is named Text.
            GameObject item = Add<Image>("item" + i, levels.gameObject).gameObject;
            Label("Text", item);
            levels.levelItemLst.Add(item);
        }

        SettingDialog settings = Add<SettingDialog>("SettingDialog", null, false);
        GameObject s = settings.gameObject;
        menu.settingPanel = s;
        settings.settingTxt = Label("settingTxt", s);
        settings.soundTxt = Label("soundTxt", s);
        settings.musicTxt = Label("musicTxt", s);
        settings.rateUsTxt = Label("rateUsTxt", s);
        settings.YS = Label("YS", s);
        settings.MORE = Label("MORE", s);
        settings.KF = Label("KF", s);
        SoundClick sound = Add<SoundClick>("SoundClick", s);
        sound.soundImg = Pic("soundImg", sound.gameObject);
        sound.musicImg = Pic("musicImg", sound.gameObject);
        ButtonLanguage language = Add<ButtonLanguage>("ButtonLanguage", s);
        language.flagImage = Pic("flagImage", language.gameObject);
        // There are nine flags, one per SupportedLanguages value in index order, so index 1 is
        // named flag French.
        language.flagList = Enumerable.Range(0, 9).Select(i => new Sprite { name = "flag " + (SupportedLanguages)i }).ToArray();
    }

    static void Game()
    {
        Add<PlayerCameraFollow>("Main Camera").transform.position = new Vector3(0, 1, -10);
        GameManager manager = Add<GameManager>("GameManager");
        manager.goldVictory = 100;
        Add<LevelManager>("LevelManager").totalLevel = TotalLevel;

        GamePlayMenu hud = Add<GamePlayMenu>("GamePlayMenu");
        hud.levelTxt = Label("levelTxt", hud.gameObject);
        hud.nextLevelTxt = Label("nextLevelTxt", hud.gameObject);
        hud.stages = Enumerable.Range(0, 3).Select(i => Add<Image>("stage" + i, hud.gameObject)).ToArray();
        // All three stages start with the same sprite, read from levelNormal after Blank has run.
        Array.ForEach(hud.stages, stage => stage.sprite = hud.levelNormal);

        MenuManager dialogs = Add<MenuManager>("MenuManager");
        // Each Instantiate of these Prefabs builds a new dialog with the method named here.
        dialogs.gameOverPanel = new Prefab("GameoverDialog", GameoverDialog);
        dialogs.gameRetrivePanel = new Prefab("ReviveDialog", ReviveDialog);
        dialogs.gameClearPanel = new Prefab("VictoryDialog", VictoryDialog);

        // The options panel starts inactive, with both result icons hidden inside it.
        OptionController options = Add<OptionController>("OptionController", null, false);
        manager.optionController = options;
        options.answerIcon1 = Pic("answerIcon1", options.gameObject);
        options.resultIcon1 = Pic("resultIcon1", options.gameObject, false);
        options.answerIcon2 = Pic("answerIcon2", options.gameObject);
        options.resultIcon2 = Pic("resultIcon2", options.gameObject, false);
        LeftUI();
    }

    /// <summary>
    /// A level: per question, OpenOption at 3 s + 4 s a question (its retrieve time half a second before);
    /// the success part 1 s later: CloseOptions, then the next question or SignalVictory; the fail parts
    /// after all of them: CloseOptions, then SignalGameover. SingleLevel keeps its times in frames.
    /// </summary>
    static GameObject Level(int id, int[] answers)
    {
        LevelData level = Add<LevelData>("Level" + id);
        GameObject l = level.gameObject;
        level.levelID = id;
        level.answer = answers;
        // There is one pair of option sprites per answer, named by question, such as Q2.Option1.
        level.optionSprite = answers.Select((a, q) => new OptionSprite { Option1 = new Sprite { name = "Q" + (q + 1) + ".Option1" }, Option2 = new Sprite { name = "Q" + (q + 1) + ".Option2" } }).ToArray();
        SingleLevel single = l.AddComponent<SingleLevel>();
        PlayableDirector director = l.AddComponent<PlayableDirector>();
        single.playableDirector = director;
        l.AddComponent<LevelSignalReceiver>();
        single.player = Obj("Girl", l);
        single.player.transform.position = new Vector3(2, 0, 0);
        single.sceneTimeRange = new SingleLevel.TimeRange[answers.Length];
        for (int q = 0; q < answers.Length; q++)
        {
            // Times are in seconds. For Level(2, {2, 1, 2}), question 1 opens at 3, succeeds at 4
            // and fails at 16; question 2 at 7, 8 and 21; question 3 at 11, 12 and 26.
            double open = 3 + 4 * q, success = open + 1, fail = 4 * answers.Length + 4 + 5 * q;
            // The same times multiplied by 60 give frames, so question 1 has successScene 240,
            // failScene 960 and retrieve 150.
            single.sceneTimeRange[q] = new SingleLevel.TimeRange { successScene = success * 60, failScene = fail * 60, retrieve = (open - 0.5) * 60 };
            director.signals.Add((open, "OpenOption"));
            director.signals.Add((success + 0.5, "CloseOptions"));
            director.signals.Add((fail + 0.5, "CloseOptions"));
            director.signals.Add((fail + 2, "SignalGameover"));
        }
        // With three questions, victory comes at 14 s, after the last success's CloseOptions at
        // 12.5.
        director.signals.Add((4 * answers.Length + 2, "SignalVictory"));
        // Tuples sort by time, then by method name. The director sends the signals a frame passes
        // in list order and stops once a handler pauses it or changes its time, so this order
        // decides which signals that frame still sends.
        director.signals.Sort();
        return l;
    }

    static GameObject GameoverDialog()
    {
        GameoverDialog dialog = Add<GameoverDialog>("GameoverDialog");
        dialog.panel = dialog.gameObject.AddComponent<Image>();
        dialog.panel.sprite = new Sprite { name = "panel" };
        dialog.wastedTxt = Label("centerText", dialog.gameObject);
        // The cast holds because every object is built with a RectTransform.
        dialog.centerText = (RectTransform)dialog.wastedTxt.transform;
        return dialog.gameObject;
    }

    static GameObject ReviveDialog()
    {
        ReviveDialog dialog = Add<ReviveDialog>("ReviveDialog");
        GameObject d = dialog.gameObject;
        dialog.countDownMax = 5;
        dialog.circle = Pic("circle", d);
        dialog.count = Label("count", d);
        dialog.continueTxt = Label("btnWatchVideo", d);
        // The Button sits on the same object as its label.
        dialog.btnWatchVideo = dialog.continueTxt.gameObject.AddComponent<Button>();
        dialog.fuhuoTxt = Label("videoBtn", d);
        dialog.videoBtn = dialog.fuhuoTxt.gameObject;
        dialog.noThankTxt = Label("btnHome", d);
        dialog.btnHome = dialog.noThankTxt.gameObject.AddComponent<Button>();
        // The home button starts scaled to zero.
        dialog.btnHome.transform.localScale = Vector3.zero;
        return d;
    }

    static GameObject VictoryDialog()
    {
        VictoryDialog dialog = Add<VictoryDialog>("VictoryDialog");
        GameObject d = dialog.gameObject;
        dialog.youAreHeroTxt = Label("youAreHeroTxt", d);
        dialog.coinTxt = Label("coinTxt", d);
        dialog.claimTxt = Label("watchVideo", d);
        dialog.watchVideo = dialog.claimTxt.gameObject.AddComponent<Button>();
        dialog.btnPlayNextLevel = Add<Button>("btnPlayNextLevel", d);
        // Both buttons start scaled to zero, so show leaves them out.
        dialog.btnPlayNextLevel.transform.localScale = Vector3.zero;
        dialog.btnReset = Add<Button>("btnReset", d);
        dialog.btnReset.transform.localScale = Vector3.zero;
        return d;
    }
}
