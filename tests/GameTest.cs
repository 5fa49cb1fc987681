/*
 * Base for every game test: each instance runs the game on its own temporary data folder with the
 * network unreachable, and deletes the folder after the test. The helpers look up the game's main
 * objects by path and read back what shows, what is worn, what is printed and how parts are
 * tinted.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test is a new run of the game through example/, with its own data folder, offline.</summary>
public abstract class GameTest : IDisposable
{
    /// <summary>
    /// A new temporary folder for each test instance, deleted again in Dispose.
    /// </summary>
    protected readonly string data = Directory.CreateTempSubdirectory("dressup").FullName;

    static GameTest()
    {
        // Runs once before any test; requests through HttpClient go to a closed local port and
        // fail, so the game sees no network.
        Environment.SetEnvironmentVariable("HTTPS_PROXY", "http://127.0.0.1:9");
    }

    protected GameTest()
    {
        Host.Start(data);
    }

    /// <summary>Scene 1 as Play opens it, its scripts started.</summary>
    protected void OpenGame()
    {
        SceneManager.LoadScene(1);
        Engine.Frame();
        Engine.Frame();
    }

    protected static GameManager Gm { get { return Host.Get<GameManager>("GameManager"); } }
    protected static CanvasController Cc { get { return Host.Get<CanvasController>("Canvas"); } }
    protected static ScreenShotTake Shot { get { return Host.Get<ScreenShotTake>("ScreenShot"); } }
    protected static SoundController Sound { get { return Host.Get<SoundController>("SoundController"); } }

    protected static bool Shows(string path)
    {
        return Host.Find(path).activeInHierarchy;
    }

    /// <summary>The items that show on a character, such as "Pants3".</summary>
    protected static string Worn(string character)
    {
        Transform t = Host.Find(character).transform;
        System.Collections.Generic.List<string> worn = new System.Collections.Generic.List<string>();
        // Only direct children that are active themselves count, and the Base body is never
        // listed.
        for (int i = 0; i < t.childCount; i++)
            if (t.GetChild(i).gameObject.activeSelf && t.GetChild(i).name != "Base") worn.Add(t.GetChild(i).name);
        return string.Join(" ", worn);
    }

    protected static string Tint(string path)
    {
        return Host.Colour(Host.Get<SpriteRenderer>(path).color);
    }

    /// <summary>What the scripts print while the action runs (sounds, ads, addresses opened).</summary>
    protected static string Printed(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            // The console is restored even when the action throws, so later output is not
            // swallowed.
            Console.SetOut(console);
        }
        return output.ToString();
    }

    protected static void Pick(int part, int item)
    {
        // The category is chosen first, so that the item number refers to that category's bar.
        Cc.SelectedButton(part);
        Host.Get<SelectionImage>("Selection").OnClickButton(item);
    }

    public void Dispose()
    {
        Directory.Delete(data, true);
    }
}
