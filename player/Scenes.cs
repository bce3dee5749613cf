/*
 * Engine.Load calls Build through Engine.sceneBuilder, after clearing the engine's lists and
 * before any Awake or Start, so every field set here is already in place when the scripts wake.
 * Each Build method creates objects, sets the scripts' fields, records named buttons in the shared
 * buttons table, and ends with WirePlaceholders to fill whatever it left null. ScenePlayer reads
 * that table through Press, PressableButtons and CanPress to take taps and list what can be
 * tapped.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the scenes Game, Game Over and Menu out of the game's real classes, as the scene files
/// would: the objects that the scripts find by name or tag, every field that a scene wires, and
/// the buttons with the method that each calls. Sprites and sound clips are blank placeholders
/// named after their field.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Button name to the object that must be pressable and the call that a press makes; a second
    /// AddButton with the same name replaces the first.
    /// </summary>
    private static readonly Dictionary<string, KeyValuePair<GameObject, Action>> buttons = new Dictionary<string, KeyValuePair<GameObject, Action>>();

    public static void Build(string scene)
    {
        // Emptied first, so that names from the previous scene cannot be pressed in this one.
        buttons.Clear();
        Console.WriteLine("== " + scene + " ==");
        if (scene == "Game")
        {
            BuildGame();
        }
        else if (scene == "Game Over")
        {
            BuildGameOver();
        }
        else if (scene == "Menu")
        {
            BuildMenu();
        }
        else
        {
            // Names must match exactly; Program joins its arguments with spaces, so the two words
            // Game Over give "Game Over".
            throw new ArgumentException("No scene named " + scene);
        }
    }

    /// <summary>
    /// Presses a button of the loaded scene, as a tap would: only while its object is active and,
    /// where it is a Button or an InputField, interactable.
    /// </summary>
    public static bool Press(string buttonName)
    {
        KeyValuePair<GameObject, Action> button;
        // The dictionary's default string comparer is ordinal, so "Save" does not find "save"; an
        // unknown or unpressable name returns false before any call.
        if (!buttons.TryGetValue(buttonName, out button) || !CanPress(button.Key))
        {
            return false;
        }
        try
        {
            // Invoke wraps an exception thrown by the script in TargetInvocationException; it is
            // unwrapped and logged, so one failing script does not end the run.
            button.Value();
        }
        catch (TargetInvocationException exception)
        {
            UnityEngine.Debug.LogError(exception.InnerException);
        }
        // True means the tap reached the script, even if the script threw.
        return true;
    }

    public static List<string> PressableButtons()
    {
        List<string> names = new List<string>();
        foreach (KeyValuePair<string, KeyValuePair<GameObject, Action>> button in buttons)
        {
            // Uses the same test as Press, so the listed names are exactly the ones that Press
            // would accept at this moment.
            if (CanPress(button.Value.Key))
            {
                names.Add(button.Key);
            }
        }
        return names;
    }

    public static bool CanPress(GameObject gameObject)
    {
        Selectable selectable = gameObject.GetComponent<Selectable>();
        // Uses activeSelf, not activeInHierarchy, and an object without a Selectable counts as
        // interactable; ScenePlayer.Type uses this same test to pick its input field.
        return gameObject.activeSelf && (selectable == null || selectable.interactable);
    }

    private static void BuildGame()
    {
        GameGen game = new GameObject("game").AddComponent<GameGen>();
        // WordList's arrays come from field initialisers, so the tile loop can read onsetList1 and
        // rimeList1 before WordList.Awake runs.
        game.wordList = new GameObject("wordList").AddComponent<WordList>();
        game.gameAnimations = new GameObject("gameAnimations").AddComponent<GameAnimations>();

        // Two columns of tiles a side, with the top boxes above them.
        for (int n = 1; n <= 12; n++)
        {
            // Only the first 12 entries of each list are used: n=1 gives onset_1 "b" and rime_1
            // "ab", and n=12 gives "p" and "id".
            GameObject onset = Tile("onset", n, game.wordList.onsetList1[n - 1], 150, 1400);
            onset.AddComponent<OnsetObject>().gameGen = game;
            // Creates the buttons "onset_1" to "onset_12", which call GameGen's OnsetPicked1 to
            // OnsetPicked12.
            AddButton("onset_" + n, onset, game, "OnsetPicked" + n);

            GameObject rime = Tile("rime", n, game.wordList.rimeList1[n - 1], 650, 1400);
            rime.AddComponent<RimeObject>().gameGen = game;
            AddButton("rime_" + n, rime, game, "RimePicked" + n);
        }
        // The out arguments are GameGen's own fields, so TopBox writes topOnsetText and
        // topOnsetValText directly.
        game.topOnsetImg = TopBox("onset_top", 150, out game.topOnsetText, out game.topOnsetValText);
        game.topRimeImg = TopBox("rime_top", 650, out game.topRimeText, out game.topRimeValText);

        new GameObject("score_text").AddComponent<TextMeshProUGUI>().text = "0";
        new GameObject("time_text").AddComponent<TextMeshProUGUI>().text = "60";

        // The hint overlays start transparent, as rainbowAlpha does.
        game.rainbowOnset = new GameObject("rainbowOnset");
        // An alpha of 0 keeps the overlay out of ScenePlayer.Screen, which lists only images with
        // an alpha above 0.
        game.rainbowOnset.AddComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
        game.rainbowRime = new GameObject("rainbowRime");
        game.rainbowRime.AddComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
        game.box1 = new GameObject("box1");
        game.box2 = new GameObject("box2");
        game.wordMadeFooterObj = new GameObject("wordMadeFooterObj");
        game.wordMadeFooterObj.AddComponent<TextMeshProUGUI>();
        // vfxWordMade is not public, so it is set by reflection; if the field is renamed, GetField
        // returns null and SetValue throws while the scene builds.
        typeof(GameGen).GetField("vfxWordMade", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(game, new GameObject("vfxWordMade"));
        game.onsetGrid = new GameObject("onsetGrid").AddComponent<FlexibleGridLayoutGroup>();
        game.rimeGrid = new GameObject("rimeGrid").AddComponent<FlexibleGridLayoutGroup>();

        GameObject volume = new GameObject("volume");
        game.volumeImage = volume.AddComponent<Image>();
        AddButton("volume", volume, game, "ToggleVolume");
        AddButton("home", new GameObject("home"), game, "GoHome");

        // Runs last, so it fills only the fields that the lines above left null.
        WirePlaceholders(game);
    }

    private static GameObject Tile(string side, int n, string text, float left, float top)
    {
        GameObject tile = new GameObject(side + "_" + n);
        // Tagged "onset" or "rime", so the tiles can be found by tag as well as by name.
        tile.tag = side;
        tile.AddComponent<Image>();
        RectTransform rect = tile.GetComponent<RectTransform>();
        rect.sizeDelta = new Vector2(180, 130);
        // Two columns 200 apart and rows 150 apart, using integer division: n=1 gives (150, 1400),
        // n=2 gives (350, 1400), n=3 gives (150, 1250), and n=12 gives (350, 650) for the onset
        // side.
        rect.position = new Vector2(left + (n - 1) % 2 * 200, top - (n - 1) / 2 * 150);

        // These text objects are not parented to the tile, unlike the ones that TopBox makes.
        new GameObject(side + "_" + n + "_text").AddComponent<Text>().text = text;
        new GameObject(side + "_" + n + "_value").AddComponent<Text>().text = "1";
        return tile;
    }

    private static Image TopBox(string name, float left, out Text text, out Text value)
    {
        GameObject box = new GameObject(name);
        // At a height of 1700, above the first row of tiles at 1400.
        box.GetComponent<RectTransform>().position = new Vector2(left, 1700);
        text = new GameObject(name + "_text").AddComponent<Text>();
        value = new GameObject(name + "_value").AddComponent<Text>();
        text.transform.SetParent(box.transform);
        value.transform.SetParent(box.transform);
        return box.AddComponent<Image>();
    }

    private static void BuildGameOver()
    {
        GameOverPage page = new GameObject("gameOverPage").AddComponent<GameOverPage>();
        page.highScoreManager = new GameObject("highScoreManager").AddComponent<HighScoreManager>();

        GameObject nameField = new GameObject("name");
        nameField.AddComponent<Image>();
        page.nameInput = nameField.AddComponent<InputField>();
        page.nameInputText = new GameObject("nameInputText").AddComponent<Text>();
        // Links the field to the Text that shows what was typed.
        page.nameInput.textComponent = page.nameInputText;
        // Tapping the field calls resetField; typing goes through ScenePlayer.Type, which finds
        // this InputField.
        AddButton("name", nameField, page, "resetField");

        GameObject save = new GameObject("save");
        save.AddComponent<Image>();
        // The Button is a Selectable, so its interactable flag decides whether "save" can be
        // pressed.
        page.saveOfflineButton = save.AddComponent<Button>();
        AddButton("save", save, page, "SaveScoreOffline");

        // The Labelled objects carry only a Text, so activeSelf alone decides whether they can be
        // pressed; of the four, only save_online gets a button, and the other three show their
        // label but cannot be tapped.
        page.saveOnlineButton = Labelled("save_online", "save online");
        AddButton("save_online", page.saveOnlineButton, page, "SaveOnlineClick");
        page.gameCenterButton = Labelled("gameCenterButton", "game center");
        page.buyProButton = Labelled("buyProButton", "buy pro");
        page.buyThemeButton = Labelled("buyThemeButton", "buy theme");
        AddButton("menu", new GameObject("menu"), page, "GoToMenu");
        AddButton("new_game", new GameObject("new_game"), page, "NewGame");

        WirePlaceholders(page);
    }

    private static GameObject Labelled(string name, string label)
    {
        GameObject labelled = new GameObject(name);
        labelled.AddComponent<Text>().text = label;
        return labelled;
    }

    private static void BuildMenu()
    {
        // No field refers to this manager; its Awake sets HighScoreManager._instance, which is how
        // other scripts reach it.
        new GameObject("highScoreManager").AddComponent<HighScoreManager>();

        HighScoresManager scores = new GameObject("highScoresManager").AddComponent<HighScoresManager>();
        HighScoreAnimations animations = new GameObject("highScoreAnimations").AddComponent<HighScoreAnimations>();
        // The two scripts refer to each other before Awake, so either can use the other while it
        // wakes.
        scores.highScoreAnimator = animations;
        animations.highScoresManager = scores;
        animations.fadeIn = true;
        GameObject back = new GameObject("back");
        animations.backButtonImage = back.AddComponent<Image>();
        AddButton("back", back, animations, "backToMenu");
        WirePlaceholders(animations);

        HighScoreTest list = new GameObject("highScoreList").AddComponent<HighScoreTest>();
        // Ten rows, each with rank, name and score Texts on objects of their own.
        list.scoreItems = new List<GameObject>();
        for (int n = 1; n <= 10; n++)
        {
            GameObject item = new GameObject("score_" + n);
            ScoreItem row = item.AddComponent<ScoreItem>();
            row.rankText = new GameObject("score_" + n + "_rank").AddComponent<Text>();
            row.nameText = new GameObject("score_" + n + "_name").AddComponent<Text>();
            row.scoreText = new GameObject("score_" + n + "_score").AddComponent<Text>();
            list.scoreItems.Add(item);
        }

        HelpPage help = new GameObject("helpPage").AddComponent<HelpPage>();
        help.leftArrow = new GameObject("help_left");
        help.rightArrow = new GameObject("help_right");
        AddButton("help_left", help.leftArrow, help, "LeftArrow");
        AddButton("help_right", help.rightArrow, help, "RightArrow");
        WirePlaceholders(help);
    }

    /// <summary>
    /// The scene's button calls the named method of its script, as a button's listener does.
    /// </summary>
    private static void AddButton(string name, GameObject gameObject, object script, string methodName)
    {
        // methodName must name exactly one public method of the script's type that takes no
        // arguments; it is looked up once, here at build time.
        MethodInfo method = script.GetType().GetMethod(methodName);
        // The lambda keeps the script and the method it found, so a press needs no further lookup.
        buttons[name] = new KeyValuePair<GameObject, Action>(gameObject, () => method.Invoke(script, null));
    }

    /// <summary>
    /// Gives every wired field that the scene has left empty a placeholder named after the field:
    /// an object of its own for an Image, Text, TextMeshProUGUI or AudioSource, and a blank Sprite
    /// or AudioClip.
    /// </summary>
    private static void WirePlaceholders(Component script)
    {
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
        {
            // Works as Unity's serialisation does: a private field counts only with
            // [SerializeField], and any field already set is left alone.
            if ((!field.IsPublic && field.GetCustomAttribute<SerializeField>() == null) || field.GetValue(script) != null)
            {
                continue;
            }
            Type type = field.FieldType;
            if (type == typeof(Sprite))
            {
                field.SetValue(script, new Sprite { name = field.Name });
            }
            else if (type == typeof(AudioClip))
            {
                field.SetValue(script, new AudioClip { name = field.Name });
            }
            else if (type == typeof(Image) || type == typeof(Text) || type == typeof(TextMeshProUGUI) || type == typeof(AudioSource))
            {
                // Each placeholder gets a new object named after the field, holding one component
                // of the field's exact type.
                field.SetValue(script, new GameObject(field.Name).AddComponent(type));
            }
        }
    }
}
