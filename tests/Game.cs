using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The stand-in's state is global, as the engine's is: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A run of the start in a save folder of its own: the title scene loaded, commands carried out as the
/// start reads them, and what the game printed collected.
/// </summary>
public sealed class Game : IDisposable
{
    public readonly string folder = Directory.CreateTempSubdirectory("game").FullName;
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;

    /// <summary>save: the Save.es3 to start from, as JSON.</summary>
    public Game(string save = null)
    {
        if (save != null)
            File.WriteAllText(Path.Combine(folder, "Save.es3"), save);
        Application.persistentDataPath = folder;
        Console.SetOut(output);
        Scenes.Register();
        SceneManager.LoadScene("Title");
        Host.Frame();
    }

    /// <summary>The main scene reached from the title, with the first-launch windows closed.</summary>
    public static Game Main(string save = "{\"Tutorial\":1}")
    {
        Game game = new Game(save);
        game.Do("press Screen", "wait 1.1", "press DailyClose", "press IdleClose");
        return game;
    }

    /// <summary>Carries out the commands; returns what was printed meanwhile.</summary>
    public string Do(params string[] lines)
    {
        int start = output.GetStringBuilder().Length;
        foreach (string line in lines)
            Commands.Do(line, output);
        return output.ToString().Substring(start);
    }

    public static T Get<T>(string path) where T : class
    {
        return GameObject.Find(path).GetComponent<T>();
    }

    public static Main main => Get<Main>("Main");

    public static VariableBase varBase => main.varBase;

    public Dictionary<string, JsonElement> Saved()
    {
        return JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(Path.Combine(folder, "Save.es3")));
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Directory.Delete(folder, true);
    }
}
