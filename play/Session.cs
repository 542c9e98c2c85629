/*
 * Turns text commands into input state plus calls to World.RunFrame, each advancing 1/60 s.
 * pointer, mouseHeld and fingerHeld remember the last press, so that Frame, used after wait, click
 * and level, repeats a held button or a stationary touch until an up command. Results and errors
 * are written to the TextWriter given at construction. A line that is unknown or has bad arguments
 * prints one "unknown command" line.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Runs the game on typed commands, one a line, at 60 frames a second of game time. Between
/// commands a pressed mouse button or finger stays down.
/// </summary>
public class Session
{
    /// <summary>
    /// About 0.0167 s, the step passed to World.RunFrame for every frame.
    /// </summary>
    public const float FrameSeconds = 1f / 60f;

    private readonly TextWriter output;
    /// <summary>
    /// The last pressed or moved position, reused by every later frame until another press command.
    /// </summary>
    private Vector3 pointer;
    private bool mouseHeld;
    private bool fingerHeld;

    public Scene scene { get; private set; }

    /// <summary>
    /// A fresh world with the scene built and its first frame run; seed, when given, seeds Random.
    /// </summary>
    public Session(TextWriter output, int? seed)
    {
        this.output = output;
        World.Reset();
        // Seeding before Build means any draw made while the scene is built or during its first
        // frame already comes from the seeded generator.
        if (seed.HasValue) UnityEngine.Random.InitState(seed.Value);
        scene = Scene.Build();
        Frame();
    }

    public void Run(string line)
    {
        // Runs of spaces collapse: "  wait   2 " gives ["wait", "2"].
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // A blank line does nothing and prints nothing.
        if (words.Length == 0) return;
        try
        {
            switch (words[0])
            {
                case "wait":
                    // A missing argument throws IndexOutOfRangeException and a non-number throws
                    // FormatException. Both are caught below and end in the "unknown command"
                    // line.
                    Wait(Number(words[1]));
                    return;
                case "mouse":
                case "touch":
                    // words[2] and words[3] are x and y. Press throws ArgumentException for a word
                    // other than down, move or up.
                    Press(words[0] == "touch", words[1], new Vector3(Number(words[2]), Number(words[3]), 0f));
                    return;
                case "click":
                    Click(words[1]);
                    return;
                case "level":
                    // Takes the rest of the raw line rather than words[1], so the entry may hold
                    // spaces. "level 12" passes "12", and "level" alone passes an empty string.
                    Level(line.Trim().Substring("level".Length).Trim());
                    return;
                case "show":
                    Show();
                    return;
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
        {
        }
        // Reached both for an unrecognised first word and for a known command whose arguments
        // failed to parse. Other exceptions are not caught here.
        output.WriteLine("unknown command: " + line.Trim());
    }

    public void Wait(float seconds)
    {
        // Rounded to whole frames: 0.5 s gives 30 frames and 0.005 s rounds to 0. A negative time
        // runs no frame.
        for (int i = (int)Math.Round(seconds / FrameSeconds); i > 0; i--)
            Frame();
    }

    private static float Number(string word)
    {
        // Invariant culture makes "1.5" parse the same on every system locale.
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// One frame with the mouse button or the first finger pressed, moved or released at pointer.
    /// </summary>
    private void Press(bool finger, string how, Vector3 at)
    {
        // Checked before any state changes, so a bad word leaves the pointer and held flags as
        // they were.
        if (how != "down" && how != "move" && how != "up") throw new ArgumentException(how);
        pointer = at;
        // True for down and move, so the button or finger stays down in the frames that follow.
        bool held = how != "up";
        if (finger)
        {
            fingerHeld = held;
            TouchPhase phase = how == "down" ? TouchPhase.Began : how == "move" ? TouchPhase.Moved : TouchPhase.Ended;
            Input.SetTouches(new Touch { fingerId = 0, position = at, phase = phase });
            // While a finger is used, all three mouse flags are false, so the mouse reads as
            // released.
            Input.SetMouse(at, false, false, false);
        }
        else
        {
            mouseHeld = held;
            Input.SetTouches();
            // The first and last flags hold only for this frame. Frame later passes false for both
            // and keeps mouseHeld in the middle.
            Input.SetMouse(at, how == "down", held, how == "up");
        }
        // Calls RunFrame directly rather than Frame, so this one frame carries the Began, Moved or
        // Ended phase instead of Stationary.
        World.RunFrame(FrameSeconds);
    }

    /// <summary>
    /// One frame in which the active button of that name is clicked, with the pointer over it.
    /// </summary>
    public void Click(string name)
    {
        // Find skips inactive objects, so a button on a hidden panel reports as not active.
        GameObject found = scene.Find(name);
        Button button = found == null ? null : found.GetComponent<Button>();
        if (button == null)
        {
            output.WriteLine("no active button " + name);
            return;
        }
        // Set only around the click's frame, so game code sees the pointer over a button during
        // that frame and not after.
        EventSystem.current.pointerOverButton = true;
        World.Invoke(button.onClick.Invoke);
        Frame();
        EventSystem.current.pointerOverButton = false;
    }

    /// <summary>
    /// The level field's entry, handed to CS_GameMgr.onInputLevel as the field would.
    /// </summary>
    private void Level(string text)
    {
        // activeInHierarchy is false also when any ancestor, such as the canvas, is hidden.
        if (!scene.inputLevel.activeInHierarchy)
        {
            output.WriteLine("InputLevel is not shown");
            return;
        }
        World.Invoke(() => scene.gameMgr.onInputLevel(text));
        Frame();
    }

    /// <summary>
    /// A frame in which the pressed button or finger stays where it is.
    /// </summary>
    private void Frame()
    {
        // Neither down nor up is signalled, so a held button or finger only continues; a touch
        // reads as Stationary.
        Input.SetMouse(pointer, false, mouseHeld, false);
        if (fingerHeld) Input.SetTouches(new Touch { fingerId = 0, position = pointer, phase = TouchPhase.Stationary });
        else Input.SetTouches();
        World.RunFrame(FrameSeconds);
    }

    private void Show()
    {
        CS_GameMgr gameMgr = scene.gameMgr;
        CS_Ball ball = gameMgr.GetBall();
        output.WriteLine("state " + gameMgr.GetState() + ", level " + gameMgr.playerMgr.GetLevel()
            + ", score " + gameMgr.uiMgr.textScore.GetComponent<CS_Score>().GetScore() + ", best " + gameMgr.playerMgr.GetBest()
            + ", jewels " + gameMgr.playerMgr.GetJewel() + ", time scale " + Time.timeScale.ToString(CultureInfo.InvariantCulture)
            + (gameMgr.GetPause() ? ", paused" : ""));
        output.WriteLine("ball " + ball.GetType().Name + " (skin " + ball.skinNo + ") at " + ball.transform.position
            + ", " + ball.GetState() + ", velocity " + (Vector3)ball.GetComponent<Rigidbody2D>().velocity);
        // Only active boxes are listed, in creation order.
        foreach (GameObject box in GameObject.FindGameObjectsWithTag("Box"))
        {
            output.WriteLine("box " + box.GetComponent<CS_Box>().GetIndex() + " at " + box.transform.position
                + ", scale " + box.transform.localScale.x.ToString("F2", CultureInfo.InvariantCulture)
                + (Holds<CS_Point>(box) ? ", goal" : "") + (Holds<CS_Jewel>(box) ? ", jewel" : ""));
        }
        ShowTree(scene.canvas.transform, "Canvas");
    }

    private static bool Holds<T>(GameObject box) where T : Component
    {
        for (int i = 0; i < box.transform.childCount; i++)
        {
            if (box.transform.GetChild(i).GetComponent<T>() != null) return true;
        }
        return false;
    }

    private void ShowTree(Transform parent, string path)
    {
        for (int i = 0; i < parent.childCount; i++)
        {
            GameObject child = parent.GetChild(i).gameObject;
            // Hidden objects and everything under them are left out of the listing.
            if (!child.activeSelf) continue;
            string childPath = path + "/" + child.name;
            Text text = child.GetComponent<Text>();
            // Prints the path from the canvas, such as Canvas/BtnRestart/TextScore, followed by
            // the quoted text when the node has a Text component.
            output.WriteLine(childPath + (text == null ? "" : " \"" + text.text + "\""));
            ShowTree(child.transform, childPath);
        }
    }
}
