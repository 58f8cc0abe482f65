// The typed commands of the start: tap NAME, key NAME, swipe left|right, wait SECONDS, open NAME,
// show, quit. Each action lets the game run half a second afterwards so its effects settle.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Commands
{
    public const float Settle = 0.5f;

    /// <summary>Runs one command; false when the program should end.</summary>
    public static bool Run(string line, TextWriter output)
    {
        string command = line.Split(' ')[0];
        string argument = line.Length > command.Length ? line.Substring(command.Length + 1) : "";
        switch (command)
        {
            case "tap":
                GameObject target = GameObject.Find(argument);
                if (target == null)
                {
                    output.WriteLine("no active object named '" + argument + "'");
                    return true;
                }
                Host.Tap(target);
                break;
            case "key":
                Host.Key((KeyCode)Enum.Parse(typeof(KeyCode), argument));
                break;
            case "swipe":
                float from = argument == "left" ? 0.7f : 0.3f;
                Host.Drag(new Vector3(from * Screen.width, Screen.height / 2f, 0), new Vector3((1 - from) * Screen.width, Screen.height / 2f, 0));
                break;
            case "wait":
                Host.Run(float.Parse(argument, System.Globalization.CultureInfo.InvariantCulture));
                return !Host.QuitRequested;
            case "open":
                GameObject.Find("ScreenManager").GetComponent<ScreenManager>().LoadScreen(argument);
                break;
            case "show":
                Show(output);
                return true;
            case "quit":
                return false;
            case "":
                return true;
            default:
                output.WriteLine("commands: tap NAME, key NAME, swipe left|right, wait SECONDS, open NAME, show, quit");
                return true;
        }
        Host.Run(Settle);
        return !Host.QuitRequested;
    }

    static void Show(TextWriter output)
    {
        output.WriteLine("scene " + Application.loadedLevel + " " + Application.loadedLevelName);
        foreach (ScreenManager manager in UnityEngine.Object.FindObjectsOfType<ScreenManager>())
            output.WriteLine("  " + manager.name + ": " + (manager.mcurScreen != null ? manager.mcurScreen.name : "-"));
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
        string shown = "";
        if (guiText != null && guiText.enabled)
            shown += " \"" + guiText.text + "\"";
        if (text != null)
            shown += " \"" + text.text + "\"";
        if (guiTexture != null && guiTexture.enabled)
            shown += " [" + (guiTexture.texture != null ? guiTexture.texture.name : "") + "]";
        if (image != null)
            shown += " [" + (image.texture != null ? image.texture.name : "") + "]";
        if (item.GetComponent<TextField>() != null)
            shown += " {" + item.GetComponent<TextField>().textFieldValue + "}";
        if (item.GetComponent<GUIItemButton>() != null || item.GetComponent<GUIButton>() != null || item.GetComponent<Button>() != null)
            shown += " (button)";
        return shown.Length > 0 ? shown : null;
    }

    static string Path(GameObject item)
    {
        return item.transform.parent == null ? item.name : Path(item.transform.parent.gameObject) + "/" + item.name;
    }
}
