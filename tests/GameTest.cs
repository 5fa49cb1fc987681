using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test is a new run of the game through example/, with its own data folder, offline.</summary>
public abstract class GameTest : IDisposable
{
    protected readonly string data = Directory.CreateTempSubdirectory("dressup").FullName;

    static GameTest()
    {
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

    public void Dispose()
    {
        Directory.Delete(data, true);
    }
}
