using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The host's part: sets the save folder (the first argument), loads the title scene and carries out
/// the commands read from standard input, one a line, until quit or the end of input.
/// </summary>
public static class Start
{
    public static void Main(string[] args)
    {
        Application.persistentDataPath = Path.GetFullPath(args.Length > 0 ? args[0] : "save");
        Directory.CreateDirectory(Application.persistentDataPath);
        Scenes.Register();
        SceneManager.LoadScene("Title");
        Host.Frame();
        // The end of input quits too.
        while (Commands.Do(Console.ReadLine() ?? "quit", Console.Out))
        {
        }
    }
}
