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

    /// <summary>The main scene reached from the title, on a save that got today's gift.</summary>
    public static Game Main(string save = "{\"Tutorial\":1}")
    {
        Game game = new Game(save.Contains("\"Day\"") ? save : save.Insert(1, "\"Day\":\"" + DateTime.Today + "\","));
        game.Do("press Screen", "wait 1.1");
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

    /// <summary>Waits a tenth of a second at a time until done, for at most the given seconds.</summary>
    public void Until(Func<bool> done, float seconds = 30)
    {
        for (int i = 0; i < seconds * 10 && !done(); i++)
            Do("wait 0.1");
        Assert.True(done());
    }

    public static bool Shown(string path)
    {
        return GameObject.Find(path) != null;
    }

    public static T Get<T>(string path) where T : class
    {
        return GameObject.Find(path).GetComponent<T>();
    }

    public static Main main => Get<Main>("Main");

    public static VariableBase varBase => main.varBase;

    public string printed => output.ToString();

    public string saveFile => File.ReadAllText(Path.Combine(folder, "Save.es3"));

    public Dictionary<string, JsonElement> Saved()
    {
        return JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(saveFile);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Directory.Delete(folder, true);
    }
}
