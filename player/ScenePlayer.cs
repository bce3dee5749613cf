using System;
using System.Collections.Generic;
using System.Globalization;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs a scene on the engine stand-in and takes a person's input: a button's name presses it,
/// "type TEXT" types into the name field and "wait SECONDS" lets game time pass. A press or a
/// typed line lasts a quarter of a second of game time, as a tap does.
/// </summary>
public static class ScenePlayer
{
    public const float tapSeconds = 0.25f;

    public static void Start(string scene)
    {
        Engine.sceneBuilder = Scenes.Build;
        Engine.Start(scene);
    }

    public static bool Press(string buttonName)
    {
        bool pressed = Scenes.Press(buttonName);
        Wait(tapSeconds);
        return pressed;
    }

    public static bool Type(string text)
    {
        InputField field = null;
        foreach (GameObject gameObject in Engine.sceneObjects)
        {
            InputField found = gameObject.GetComponent<InputField>();
            if (found != null && Scenes.CanPress(gameObject))
            {
                field = found;
            }
        }
        if (field != null)
        {
            field.text = text;
        }
        Wait(tapSeconds);
        return field != null;
    }

    public static void Wait(float seconds)
    {
        int frames = (int)Math.Round(seconds * 1000f / Engine.frameMilliseconds);
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame();
        }
    }

    /// <summary>
    /// Carries out one line of input and says what could not be done.
    /// </summary>
    public static void Do(string line)
    {
        float seconds;
        if (line.StartsWith("type "))
        {
            if (!Type(line.Substring(5)))
            {
                Console.WriteLine("(nothing to type into)");
            }
        }
        else if (line.StartsWith("wait ") && float.TryParse(line.Substring(5), NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
        {
            Wait(seconds);
        }
        else if (line.Length > 0 && !Press(line))
        {
            Console.WriteLine("(no button to press: " + line + ")");
        }
    }

    /// <summary>
    /// Every object active in the hierarchy that can be seen: an image as "name: [sprite]" with its
    /// colour where that is not plain white, a text as "name: text"; then the buttons that can be
    /// pressed.
    /// </summary>
    public static List<string> Screen()
    {
        List<string> lines = new List<string>();
        foreach (GameObject gameObject in Engine.sceneObjects)
        {
            Image image = gameObject.GetComponent<Image>();
            if (gameObject.activeInHierarchy && image != null && image.color.a > 0f)
            {
                Color color = image.color;
                string tint = color.r == 1f && color.g == 1f && color.b == 1f && color.a == 1f ? "" : " (" + string.Join(", ", Number(color.r), Number(color.g), Number(color.b), Number(color.a)) + ")";
                lines.Add(gameObject.name + ": [" + (image.sprite != null ? image.sprite.name : "image") + "]" + tint);
            }
            Text text = gameObject.GetComponent<Text>();
            TextMeshProUGUI textMesh = gameObject.GetComponent<TextMeshProUGUI>();
            string shown = text != null && text.color.a > 0f ? text.text : textMesh != null ? textMesh.text : "";
            if (gameObject.activeInHierarchy && shown.Length > 0)
            {
                lines.Add(gameObject.name + ": " + shown);
            }
        }
        lines.Add("buttons: " + string.Join(", ", Scenes.PressableButtons()));
        return lines;
    }

    private static string Number(float value)
    {
        return value.ToString("0.##", CultureInfo.InvariantCulture);
    }
}
