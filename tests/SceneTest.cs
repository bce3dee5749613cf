using System;
using System.IO;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The tests share the engine's state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from cleared PlayerPrefs and sign-in, a portrait screen, and a scene that it
/// starts itself through player/.
/// </summary>
public abstract class SceneTest
{
    private readonly StringWriter output = new StringWriter();

    protected SceneTest()
    {
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        GameServices.Instance = new GameServices();
        UnityEngine.Screen.width = 1080;
        UnityEngine.Screen.height = 1920;
    }

    /// <summary>
    /// Whether the named clip has played since the test began; a played sound is printed.
    /// </summary>
    protected bool Heard(string clip)
    {
        return output.ToString().Contains("(sound) " + clip);
    }

    protected static GameGen Game
    {
        get { return Find<GameGen>("game"); }
    }

    protected static T Find<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    protected static bool Active(string name)
    {
        return GameObject.Find(name) != null;
    }

    protected static string Shown(string name)
    {
        Text text = Find<Text>(name);
        return text != null ? text.text : Find<TextMeshProUGUI>(name).text;
    }

    protected static void SetTile(string tile, string text, int value)
    {
        Find<Text>(tile + "_text").text = text;
        Find<Text>(tile + "_value").text = value.ToString();
    }

    /// <summary>
    /// Puts a listed word on onset_1 and rime_1 and taps both; the tiles have turned back by the
    /// time the second tap ends.
    /// </summary>
    protected static void MakeWord(string onset, string rime, int onsetValue, int rimeValue)
    {
        SetTile("onset_1", onset, onsetValue);
        SetTile("rime_1", rime, rimeValue);
        ScenePlayer.Press("onset_1");
        ScenePlayer.Press("rime_1");
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Frame();
        }
    }
}
