// The host: starts the home scene, then runs the typed commands of README one a line.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static int Main()
    {
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        Engine.Reset();
        HomeScene.Load();
        string line;
        while (!Engine.HasQuit && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(' ', 2);
            string rest = words.Length > 1 ? words[1].Trim() : null;
            switch (words[0])
            {
                case "wait":
                    Engine.Step(float.Parse(rest, CultureInfo.InvariantCulture));
                    break;
                case "click":
                    if (!Engine.Click(rest))
                    {
                        Console.WriteLine("nothing to click at " + rest);
                    }
                    break;
                case "key":
                    Engine.PressKey(KeyCode.Escape);
                    break;
                case "pause":
                case "resume":
                    Engine.Pause(words[0] == "pause");
                    break;
                case "show":
                    GameObject go = GameObject.Find(rest ?? "Canvas");
                    if (go == null)
                    {
                        Console.WriteLine("no active object " + rest);
                    }
                    else
                    {
                        Show(go.transform, 0);
                    }
                    break;
                case "":
                    break;
                default:
                    Console.WriteLine("unknown command: " + line);
                    break;
            }
        }
        if (Engine.HasQuit)
        {
            Console.WriteLine("Application.Quit");
        }
        return 0;
    }

    static void Show(Transform t, int depth)
    {
        if (!t.gameObject.activeSelf)
        {
            return;
        }
        string line = new string(' ', depth * 2) + t.name;
        Text text = t.GetComponent<Text>();
        Slider slider = t.GetComponent<Slider>();
        Toggle toggle = t.GetComponent<Toggle>();
        if (text != null)
        {
            line += " " + text.text.Replace("\n", "\\n");
        }
        if (slider != null)
        {
            line += " " + slider.value + "/" + slider.maxValue;
        }
        if (toggle != null)
        {
            line += " " + toggle.isOn;
        }
        Console.WriteLine(line);
        for (int i = 0; i < t.childCount; i++)
        {
            Show(t.GetChild(i), depth + 1);
        }
    }
}
