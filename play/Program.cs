using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The start: does the engine's part. It boots the scene list at scene 0 and carries out the typed
/// input, one command a line, printing what the engine stand-in prints.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Engine.Boot(Scenes.Names, Scenes.Build);
        string line;
        while (!Engine.Quit && (line = Console.ReadLine()) != null) Command(line);
    }

    /// <summary>Carries out one typed command; one it cannot carry out is answered, not crashed on.</summary>
    public static void Command(string line)
    {
        // Text after a '#' is dropped as a remark, and the rest is split on whitespace with empty
        // pieces removed, so a blank or remark-only line does nothing.
        int hash = line.IndexOf('#');
        var words = (hash >= 0 ? line.Substring(0, hash) : line).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        string answer = null;
        // The command name and its word count are matched together: "tap mainmenu.play" becomes
        // "tap/2", and a known command with the wrong number of words falls through to the
        // unknown-command answer.
        switch (words[0] + "/" + words.Length)
        {
            case "wait/2":
                // The number is parsed in the invariant culture, so "0.5" works whatever the
                // machine locale; Wait rounds it to whole 0.02 s frames, so "wait 1" runs 50
                // frames.
                if (double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds)) Engine.Wait(seconds);
                else answer = "not a number of seconds: " + words[1];
                break;
            case "tap/2":
                answer = Tap(words[1]);
                break;
            case "enter/3":
            case "hit/3":
                var script = Engine.Script(words[1]);
                if (script == null) { answer = "no script " + words[1] + " in this scene"; break; }
                // Only enter looks for a live object by that name; hit always builds a new one,
                // named and tagged with the word, as does enter when no such object exists.
                var other = words[0] == "enter" ? Engine.Find(words[2]) : null;
                if (other == null) other = new GameObject(words[2]) { tag = words[2] };
                if (words[0] == "enter") Engine.Send(script.gameObject, "OnTriggerEnter", other.GetComponent<Collider>());
                else Engine.Send(script.gameObject, "OnCollisionEnter", new Collision { gameObject = other });
                break;
            case "move/5":
                var target = Engine.Find(words[1]);
                float[] at = new float[3];
                // All three coordinates are checked; a missing object's answer, set after them,
                // replaces a bad-number answer.
                for (int i = 0; i < 3; i++)
                    if (!float.TryParse(words[i + 2], NumberStyles.Float, CultureInfo.InvariantCulture, out at[i])) answer = "not a position: " + line.Trim();
                if (target == null) answer = "no object " + words[1] + " in this scene";
                if (answer == null) target.transform.position = new Vector3(at[0], at[1], at[2]);
                break;
            case "quit/1":
                Engine.Quit = true;
                break;
            default:
                answer = "unknown command: " + line.Trim();
                break;
        }
        if (answer != null) Engine.Print(answer);
    }

    static string Tap(string button)
    {
        // The button is written "Class.Method". A dot at the start or no dot leaves no script, and
        // then the whole text is named in the answer.
        int dot = button.IndexOf('.');
        var script = dot > 0 ? Engine.Script(button.Substring(0, dot)) : null;
        if (script == null) return "no script " + (dot > 0 ? button.Substring(0, dot) : button) + " in this scene";
        // Only a public instance method with no parameters qualifies: "tap mainmenu.play" calls
        // play() on the live mainmenu script.
        var method = script.GetType().GetMethod(button.Substring(dot + 1), BindingFlags.Instance | BindingFlags.Public, null, Type.EmptyTypes, null);
        if (method == null) return "no button for " + button;
        try { method.Invoke(script, null); }
        catch (TargetInvocationException e) { Engine.Fail(e.InnerException); }
        return null;
    }
}
