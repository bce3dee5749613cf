using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The start: dotnet run --project player -- [Game | "Game Over" | Menu]. Reads lines from
/// standard input until it ends and prints the screen after each.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        // Saved settings and scores last from one run to the next, as on a device.
        PlayerPrefs.UseFile(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "word-game", "settings.txt"));
        ScenePlayer.Start(args.Length > 0 ? string.Join(" ", args) : "Game");
        Print();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            ScenePlayer.Do(line.Trim());
            Print();
        }
    }

    private static void Print()
    {
        foreach (string line in ScenePlayer.Screen())
        {
            Console.WriteLine(line);
        }
        Console.WriteLine();
    }
}
