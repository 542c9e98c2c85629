using System;
using System.IO;
using UnityEngine;

/// <summary>
/// A game started as the start starts it, on a fresh world with its own PlayerPrefs file; what
/// the game and its stand-ins print is kept in output.
/// </summary>
public abstract class GameTest : IDisposable
{
    private readonly TextWriter console = Console.Out;
    protected readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
    protected readonly StringWriter output = new StringWriter();
    protected Session session;

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("PLAYER_PREFS", prefs);
        Console.SetOut(output);
    }

    protected CS_GameMgr Game
    {
        get { return session.scene.gameMgr; }
    }

    protected CS_Ball Ball
    {
        get { return Game.GetBall(); }
    }

    protected void Start(int seed = 1)
    {
        session = new Session(output, seed);
    }

    protected void Run(params string[] lines)
    {
        foreach (string line in lines)
            session.Run(line);
    }

    protected GameObject Find(string name)
    {
        return session.scene.Find(name);
    }

    /// <summary>
    /// A drag with the mouse from (360, 300) by dx, dy screen pixels, released where it ends.
    /// </summary>
    protected void Shoot(int dx, int dy)
    {
        Run("mouse down 360 300", "mouse move " + (360 + dx) + " " + (300 + dy), "mouse up " + (360 + dx) + " " + (300 + dy));
    }

    /// <summary>
    /// Takes the wall away, so that a flight is not cut short by it.
    /// </summary>
    protected void WallOff()
    {
        GameObject.FindGameObjectWithTag("Wall").SetActive(false);
    }

    /// <summary>
    /// The value saved under key in the PlayerPrefs file, or null.
    /// </summary>
    protected string Saved(string key)
    {
        foreach (string line in File.ReadAllLines(prefs))
        {
            if (line.StartsWith(key + "=")) return line.Substring(key.Length + 1);
        }
        return null;
    }

    protected string Text(string name)
    {
        return Find(name).GetComponent<UnityEngine.UI.Text>().text;
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(prefs);
        Environment.SetEnvironmentVariable("PLAYER_PREFS", null);
    }
}
