using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What a player does, one command a line:
///   wait SECONDS | tap X Y | press PATH | set PATH VALUE | show PATH | pause | resume | quit
/// PATH names an active object, "A/B" a child of it. press clicks the object's Button; set moves a
/// slider, which then makes its own call as a drag does; show prints what is on screen under PATH.
/// </summary>
public static class Commands
{
    /// <summary>Carries out one line; false once the player quits.</summary>
    public static bool Do(string line, TextWriter output)
    {
        string[] word = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (word.Length == 0 || word[0].StartsWith("#"))
            return true;
        GameObject target = word.Length > 1 ? GameObject.Find(word[1]) : null;
        switch (word[0])
        {
            case "wait":
                Host.Run(Number(word[1]));
                return true;
            case "tap":
                Host.Tap(new Vector2(Number(word[1]), Number(word[2])));
                return true;
            case "pause":
            case "resume":
                Host.Broadcast("OnApplicationPause", word[0] == "pause");
                Host.Frame();
                return true;
            case "quit":
                Host.Broadcast("OnApplicationQuit");
                return false;
        }
        if (target == null)
        {
            output.WriteLine("no active object " + (word.Length > 1 ? word[1] : ""));
            return true;
        }
        switch (word[0])
        {
            case "press":
                Press(target, output);
                break;
            case "set":
                target.GetComponent<Slider>().value = Number(word[2]);
                Press(target, output);
                break;
            case "show":
                Show(target.transform, "", output);
                break;
            default:
                output.WriteLine("unknown command " + word[0]);
                return true;
        }
        Host.Frame();
        return true;
    }

    static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    /// <summary>A click: a Button that is not interactable ignores it, as in the engine.</summary>
    static void Press(GameObject target, TextWriter output)
    {
        Button button = target.GetComponent<Button>();
        if (button == null || !button.interactable)
        {
            output.WriteLine(target.name + (button == null ? " is not a button" : " is not interactable"));
            return;
        }
        MethodInfo method = button.target.GetType().GetMethod(button.method);
        method.Invoke(button.target, method.GetParameters().Length == 0 ? null : new[] { button.argument });
    }

    static void Show(Transform t, string indent, TextWriter output)
    {
        string line = "";
        foreach (Component c in t.gameObject.GetComponents<Component>())
        {
            if (c is Text text)
                line += " \"" + text.text.Replace("\n", "\\n") + "\"" + (text.color.ToString() == "white" ? "" : " " + text.color);
            else if (c is TextMeshProUGUI ugui)
                line += " \"" + ugui.text + "\"";
            else if (c is TextMeshPro tmp && tmp.enabled)
                line += " \"" + tmp.text + "\" " + tmp.color + " alpha " + tmp.alpha.ToString("0.##");
            else if (c is Slider slider)
                line += " slider " + slider.value + "/" + slider.maxValue;
            else if (c is Button button)
                line += button.interactable ? " [button]" : " [button off]";
            else if (c is Image image)
                line += " image " + image.sprite?.name + " " + image.color;
            else if (c is SpriteRenderer sprite && sprite.enabled)
                line += " sprite " + sprite.sprite?.name + " at " + (Vector2)t.position;
            else if (c is AudioSource audio)
                line += " " + (audio.isPlaying ? "playing " : "stopped ") + audio.clip?.name + " volume " + audio.volume;
        }
        if (line != "")
            output.WriteLine(indent + t.name + ":" + line);
        for (int i = 0; i < t.childCount; i++)
        {
            if (t.GetChild(i).gameObject.activeSelf)
                Show(t.GetChild(i), indent + "  ", output);
        }
    }
}
