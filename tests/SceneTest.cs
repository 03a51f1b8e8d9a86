using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts keep static state, as in Unity, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example host's scene as the program would, with fresh PlayerPrefs, and plays it
/// through the host's own commands.
/// </summary>
public abstract class SceneTest
{
    /// <summary>The scripts' statics as a new process holds them, read before any scene runs.</summary>
    static readonly (FieldInfo field, object value)[] freshStatics = typeof(Game).Assembly.GetTypes()
        .SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(field => !field.IsLiteral)
        .Select(field => (field, field.GetValue(null)))
        .ToArray();

    readonly StringWriter output = new StringWriter();

    /// <summary>A first run: empty PlayerPrefs and the given UI culture.</summary>
    protected string Launch(string culture = "")
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS", Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json"));
        return Restart(culture);
    }

    /// <summary>
    /// A restart of the program on the same PlayerPrefs: the scripts' statics return to what a
    /// new process holds before the scene is built again.
    /// </summary>
    protected string Restart(string culture = "")
    {
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        foreach ((FieldInfo field, object value) in freshStatics) field.SetValue(null, value);
        Console.SetOut(output);
        int start = output.GetStringBuilder().Length;
        Host.Start();
        return output.ToString().Substring(start);
    }

    /// <summary>The menu as a player first meets it: the logo gone and the language loaded.</summary>
    protected void Menu()
    {
        Launch();
        Run("wait 3.5");
    }

    /// <summary>Plays a round on the centred style, scores the points and loses to its needle.</summary>
    protected void LoseRound(int points)
    {
        Run("click Button_play", "wait 0.1");
        for (int i = 0; i < points; i++) Run("touch Ball Counter");
        Run("touch Ball \"Игла (3)\"");
    }

    /// <summary>Runs host commands and returns what they printed.</summary>
    protected string Run(params string[] lines)
    {
        int start = output.GetStringBuilder().Length;
        foreach (string line in lines) Host.Run(line);
        return output.ToString().Substring(start);
    }

    protected static T Get<T>(string name) => Scene.Objects[name].GetComponent<T>();

    protected static string TextOf(string name) => Get<Text>(name).text;

    protected static Vector3 PositionOf(string name) => Scene.Objects[name].transform.position;

    /// <summary>Within Unity's tolerance, where the scripts stop moving an object.</summary>
    protected static void AssertAt(float x, float y, float z, string name)
    {
        Assert.True(new Vector3(x, y, z) == PositionOf(name), name + " is at " + PositionOf(name));
    }
}
