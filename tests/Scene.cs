/*
 * Gives each test a fresh temporary data folder, seeds it with PlayerPrefs XML and points the
 * PERSISTENT_DATA_PATH environment variable at it. A test calls Data or Returning first, then
 * Start or StartBehindCheck, then reads the UI through the lookup helpers. Folder is static state
 * that each Data call replaces. Parallelization is off because that folder and the environment
 * variable are shared by the whole process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test's own data folder with the save data it needs, and the start as README runs it.
/// </summary>
static class Scene
{
    public static string Folder;

    /// <summary>A new data folder holding these PlayerPrefs ("KEY=VALUE") and nothing else.</summary>
    public static void Data(params string[] prefs)
    {
        // On the first call Folder is null and there is nothing to delete; after that, the
        // previous test's folder is removed.
        if (Folder != null)
        {
            Directory.Delete(Folder, true);
        }
        Folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Folder);
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", Folder);
        // Split with a limit of 2 keeps later '=' signs in the value, so "A=b=c" gives name A and
        // value "b=c".
        string lines = string.Concat(prefs.Select(p => p.Split('=', 2)).Select(p => "<pref name=\"" + p[0] + "\">" + p[1] + "</pref>"));
        File.WriteAllText(Path.Combine(Folder, "PlayerPrefs.xml"), "<PlayerPrefs>" + lines + "</PlayerPrefs>");
    }

    /// <summary>A save from an earlier run: its last-seen time that many minutes ago.</summary>
    public static void Returning(double minutesAgo, params string[] prefs)
    {
        // With minutesAgo 90 this stores the current local time minus 90 minutes, formatted by
        // DateTime's default ToString.
        Data(prefs.Append("LastTime=" + DateTime.Now.AddMinutes(-minutesAgo)).ToArray());
        // This is written after Data, because Data replaces the folder.
        File.WriteAllText(Path.Combine(Folder, "GameTime.xml"), "<GameTime><Time>0</Time></GameTime>");
    }

    /// <summary>The start, then that much game time.</summary>
    public static void Start(float seconds = 1f)
    {
        Engine.Reset();
        HomeScene.Load();
        Engine.Step(seconds);
    }

    /// <summary>Behind the date check: the scene without GameTimeData.</summary>
    public static void StartBehindCheck(float seconds = 1f)
    {
        Engine.Reset();
        new GameObject("Canvas").AddComponent<RectTransform>();
        GameObject scene = new GameObject("HomeScene");
        // All of HomeScene's scripts except GameTimeData go on a single object.
        foreach (Type script in HomeScene.Scripts.Where(t => t != typeof(GameTimeData)))
        {
            scene.AddComponent(script);
        }
        Engine.Step(seconds);
    }

    public static string Text(string path)
    {
        GameObject go = GameObject.Find(path);
        Assert.True(go != null, "no active " + path);
        return go.GetComponent<Text>().text;
    }

    public static float Number(string path)
    {
        // float.Parse uses the current culture's number format.
        return float.Parse(Text(path));
    }

    /// <summary>The texts of every active clone of a popup under Canvas.</summary>
    public static List<string> Popups(string clone, string info)
    {
        List<string> texts = new List<string>();
        Collect(GameObject.Find("Canvas").transform, clone + "(Clone)", info, texts);
        return texts;
    }

    static void Collect(Transform t, string clone, string info, List<string> texts)
    {
        for (int i = 0; i < t.childCount; i++)
        {
            Transform child = t.GetChild(i);
            // The search still recurses into a matching clone, so nested clones are also
            // collected, in depth-first order.
            if (child.name == clone)
            {
                // A null info reads the Text on the clone itself.
                texts.Add((info == null ? child : child.Find(info)).GetComponent<Text>().text);
            }
            Collect(child, clone, info, texts);
        }
    }

    public static List<string> Details()
    {
        return Popups("UI_Detail", "Background/Info");
    }

    public static List<string> Hints()
    {
        return Popups("UI_Hint", "Info");
    }

    public static List<string> Floating()
    {
        return Popups("UI_DoTween", null);
    }

    public static List<string> Harm()
    {
        return Popups("Combat_HarmInfo", null);
    }

    public static void Click(string path)
    {
        Assert.True(Engine.Click(path), "nothing to click at " + path);
    }

    public static string Pref(string key)
    {
        return PlayerPrefs.GetString(key);
    }

    public static void NoErrors()
    {
        Assert.Empty(Engine.Errors);
    }
}
