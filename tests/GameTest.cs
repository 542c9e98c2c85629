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

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(prefs);
        Environment.SetEnvironmentVariable("PLAYER_PREFS", null);
    }
}
