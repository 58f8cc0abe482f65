// The typed commands of the start: tap NAME, key NAME, swipe left|right, wait SECONDS, open NAME,
// set NAME NUMBER, show, quit. Each action lets the game run half a second afterwards so its effects settle.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Commands
{
    /// <summary>
    /// Seconds handed to Host.Run after each command that falls out of the switch; wait, set, show,
    /// quit, empty lines and failed lookups return before it.
    /// </summary>
    public const float Settle = 0.5f;
    const string Usage = "commands: tap NAME, key NAME, swipe left|right, wait SECONDS, open NAME, set NAME NUMBER, show, quit";

    /// <summary>Runs one command; false when the program should end.</summary>
    public static bool Run(string line, TextWriter output)
    {
        // Only the first space separates command from argument, so "tap Play Button" gives command
        // "tap" and argument "Play Button"; an empty line gives command "" and is ignored below.
        string command = line.Split(' ')[0];
        // With nothing after the command, as in "show", the lengths are equal and the argument is
        // empty.
        string argument = line.Length > command.Length ? line.Substring(command.Length + 1) : "";
        switch (command)
        {
            case "tap":
                // GameObject.Find sees only active objects and also takes slash paths, so a path
                // printed by show, such as "Prefabs/GameController", can be tapped as written.
                GameObject target = GameObject.Find(argument);
                if (target == null)
                {
                    output.WriteLine("no active object named '" + argument + "'");
                    return true;
                }
                Host.Tap(target);
                break;
            case "key":
                // The argument must be a KeyCode member name written exactly, such as "Escape";
                // any other text makes Enum.Parse throw.
                Host.Key((KeyCode)Enum.Parse(typeof(KeyCode), argument));
                break;
            case "swipe":
                // Only "left" starts at 70% of the width; every other argument swipes rightwards.
                // On a 1000-pixel-wide screen "left" drags from x 700 to x 300 along the middle
                // row.
                float from = argument == "left" ? 0.7f : 0.3f;
                Host.Drag(new Vector3(from * Screen.width, Screen.height / 2f, 0), new Vector3((1 - from) * Screen.width, Screen.height / 2f, 0));
                break;
            case "wait":
                // Invariant culture makes "1.5" parse the same on any locale; the wait returns at
                // once, without the extra settle time.
                Host.Run(float.Parse(argument, System.Globalization.CultureInfo.InvariantCulture));
                return !Host.QuitRequested;
            case "open":
                // Opening "Pause" also calls Pause on GuiEventManager first; every name is then
                // loaded through the ScreenManager on the active object named "ScreenManager".
                if (argument == "Pause")
                    GuiEventManager.instance.Pause();
                GameObject.Find("ScreenManager").GetComponent<ScreenManager>().LoadScreen(argument);
                break;
            case "set":
                string[] words = argument.Split(' ');
                System.Reflection.FieldInfo field = typeof(GUIManager).GetField(words[0]);
                // Usage is printed unless there are exactly two words, GUIManager has a public int
                // field of that name and the number parses, as in "set HighestScorfreKick 500".
                if (words.Length != 2 || field == null || field.FieldType != typeof(int) || !int.TryParse(words[1], out int number))
                {
                    output.WriteLine(Usage);
                    return true;
                }
                field.SetValue(GUIManager.instance, number);
                return true;
            case "show":
                Show(output);
                return true;
            case "quit":
                return false;
            case "":
                return true;
            default:
                output.WriteLine(Usage);
                return true;
        }
        // tap, key, swipe and open reach this point; the result turns false once the host reports
        // a quit request.
        Host.Run(Settle);
        return !Host.QuitRequested;
    }

    static void Show(TextWriter output)
    {
        output.WriteLine("scene " + Application.loadedLevel + " " + Application.loadedLevelName);
        output.WriteLine("volume " + AudioListener.volume);
        foreach (ScreenManager manager in UnityEngine.Object.FindObjectsOfType<ScreenManager>())
            output.WriteLine("  " + manager.name + ": " + (manager.mcurScreen != null ? manager.mcurScreen.name : "-"));
        // Only objects active in the hierarchy that Shown describes are listed, each as its full
        // path followed by what it shows.
        foreach (GameObject item in Host.SceneObjects.Where(o => o.activeInHierarchy))
        {
            string shown = Shown(item);
            if (shown != null)
                output.WriteLine("  " + Path(item) + shown);
        }
        if (GuiEventManager.instance != null)
            output.WriteLine("coins " + GuiEventManager.instance.player.playerCareerStatus.totalcoin);
    }

    static string Shown(GameObject item)
    {
        GUIText guiText = item.GetComponent<GUIText>();
        Text text = item.GetComponent<Text>();
        GUITexture guiTexture = item.GetComponent<GUITexture>();
        RawImage image = item.GetComponent<RawImage>();
        Renderer renderer = item.GetComponent<Renderer>();
        // Each visible part adds to the suffix: text in quotes, texture names in brackets, a text
        // field's value in braces, then the button state. An enabled GUITexture showing "Play"
        // with an enabled GUIButton gives [Play] (button).
        string shown = "";
        if (guiText != null && guiText.enabled)
            shown += " \"" + guiText.text + "\"";
        if (text != null)
            shown += " \"" + text.text + "\"";
        if (guiTexture != null && guiTexture.enabled)
            shown += " [" + (guiTexture.texture != null ? guiTexture.texture.name : "") + "]";
        if (image != null)
            shown += " [" + (image.texture != null ? image.texture.name : "") + "]";
        if (renderer != null && renderer.material.mainTexture != null)
            shown += " [" + renderer.material.mainTexture.name + "]";
        if (item.GetComponent<TextField>() != null)
            shown += " {" + item.GetComponent<TextField>().textFieldValue + "}";
        // The first button kind found wins: GUIItemButton, then GUIButton, then the uGUI Button.
        Behaviour button = (Behaviour)item.GetComponent<GUIItemButton>() ?? (Behaviour)item.GetComponent<GUIButton>() ?? item.GetComponent<Button>();
        if (button != null)
            shown += button.enabled ? " (button)" : " (button, off)";
        // Null tells Show to leave the object out.
        return shown.Length > 0 ? shown : null;
    }

    static string Path(GameObject item)
    {
        // Climbs to the root, so a child "Tap" of a root "TapToSkip" prints as "TapToSkip/Tap".
        return item.transform.parent == null ? item.name : Path(item.transform.parent.gameObject) + "/" + item.name;
    }
}
