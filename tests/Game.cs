using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One launch of the game, as the start makes it: every static of the program starts anew (as in a
/// new process: each is cleared and each static initializer runs again), the scene list boots at
/// scene 0, and typed commands drive it.
/// </summary>
public class Game
{
    public List<string> Lines = new List<string>();
    public string Prefs;

    public Game(bool ads = true, string prefs = null)
    {
        var types = typeof(Program).Assembly.GetTypes();
        foreach (var t in types)
            if (!t.ContainsGenericParameters && !t.IsDefined(typeof(CompilerGeneratedAttribute)))
                foreach (var f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, null);
        foreach (var t in types)
            if (!t.ContainsGenericParameters && t.TypeInitializer != null)
                unsafe { ((delegate*<void>)t.TypeInitializer.MethodHandle.GetFunctionPointer())(); }
        Prefs = prefs ?? Path.GetTempFileName();
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Prefs);
        Environment.SetEnvironmentVariable("ADS_NO_FILL", ads ? null : "1");
        Engine.Output = Lines.Add;
        Engine.Boot(Scenes.Names, Scenes.Build);
    }

    /// <summary>Typed input, one command a line; returns the lines it printed.</summary>
    public List<string> Do(string commands)
    {
        int from = Lines.Count;
        foreach (var line in commands.Split('\n')) Program.Command(line);
        return Lines.GetRange(from, Lines.Count - from);
    }

    public T Script<T>() where T : MonoBehaviour { return (T)Engine.Script(typeof(T).Name); }
    public GameObject Find(string name) { return Engine.Find(name); }
    public bool Shown(string name) { return Engine.Find(name).activeSelf; }

    public const string ToMenu = "wait 6.1";

    /// <summary>Level 1 from its call to the vehicle panel, that vehicle chosen, the office confirmed.</summary>
    public static string ToConfirmed(string vehicle)
    {
        return ToGameplay(1) + "\nenter level1cube call\nwait 3.6\ntap mainscript." + vehicle + "function\ntap mainscript.servicefunctionOK" +
               "\ntap mainscript.dropdownfunction\ntap mainscript.officefunction\ntap mainscript.confirmfuction";
    }

    /// <summary>Level 1 skipped to driving once the skip button shows.</summary>
    public static string ToDriving(string vehicle = "car")
    {
        return ToConfirmed(vehicle) + "\nwait 8.3\ntap level1script.skipfunction\nwait 0.1";
    }

    /// <summary>From launch through the menus into gameplay at that level, with the on-screen buttons.</summary>
    public static string ToGameplay(int level)
    {
        return ToMenu + "\ntap mainmenu.play\nwait 0.4\ntap levelselection.level" + level + "\nwait 0.4\ntap controlselection.uibtn\nwait 3.1";
    }
}
