using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game as a new process would: the statics anew and saved progress of its own.
public class game : IDisposable
{
    /// <summary>
    /// One file serves every test, which works only because parallel runs are turned off above.
    /// </summary>
    protected static string prefs = Path.Combine(Path.GetTempPath(), "wanhua-tests.prefs");

    public game() { fresh(); }

    static Dictionary<FieldInfo, object> first;

    // The statics as they were first: data and values again, every other object made anew.
    protected static void fresh()
    {
        // Taken once, at the first test's construction, before any test has changed a static.
        if (first == null)
            first = new[] { typeof(mystatic), typeof(EventDispatcher), typeof(Engine), typeof(Time), typeof(AdsServer), typeof(PaymentManager), typeof(IOSGameCenter) }
                .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                .Where(f => !f.IsLiteral).ToDictionary(f => f, f => f.GetValue(null));
        foreach (KeyValuePair<FieldInfo, object> f in first)
            f.Key.SetValue(null, f.Value == null || f.Value is string || f.Value is Array || f.Value.GetType().IsValueType ? f.Value : Activator.CreateInstance(f.Value.GetType()));
        Environment.SetEnvironmentVariable("WANHUA_PREFS", prefs);
        File.Delete(prefs);
    }

    public void Dispose() { File.Delete(prefs); }

    // The player started with this level saved as the furthest, and its start menu shown.
    protected static string start(int level = 1)
    {
        PlayerPrefs.SetInt("playerLevelNum1", level);
        player.start();
        return player.run("wait 2");
    }

    protected static string play(params string[] commands)
    {
        string shown = "";
        foreach (string c in commands) shown = player.run(c);
        return shown;
    }

    // A drag released at this level's target, or that far to its right.
    protected static string dragto(int level, float off = 0)
    {
        // Each level takes paramylevelarr entries; entries 3 and 4 give the point the drag ends
        // on.
        int at = (level - 1) * mystatic.paramylevelarr;
        return play(string.Create(CultureInfo.InvariantCulture, $"drag pad {mystatic.mylevelarr[at + 3] + off + 320} {mystatic.mylevelarr[at + 4] + 151.36f}"));
    }
}
