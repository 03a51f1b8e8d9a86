/*
 * The example host plays Unity's part: it builds the main scene, runs the first frame, then reads
 * one command a line from standard input until "quit" or the end of the input. A press, contact,
 * focus change or slide takes one frame, as a player's input falls within a frame in Unity; "wait"
 * runs frames for that long. A name that holds spaces is written in double quotes.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Only these commands stand for a player's input, so only they get one extra frame after them
    /// in Run; "wait", "show" and an unknown word add none.
    /// </summary>
    static readonly string[] inputs = { "click", "down", "up", "touch", "focus", "slide" };

    public static void Main()
    {
        Start();
        string line;
        // A null line means the input ended; the line is trimmed only for this test, so "quit"
        // with anything after it goes on to Run as an unknown command.
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            Run(line);
        }
    }

    /// <summary>Builds a fresh scene, wakes it and runs its first frame.</summary>
    public static void Start()
    {
        // Emptying the engine's object list and pending coroutines first keeps Find, tags and the
        // frame loop from still seeing objects of an earlier scene.
        PlayerLoop.Clear();
        Scene.Build();
        // Awake goes to every object before any frame runs; Start is sent later, inside the first
        // Frame.
        PlayerLoop.Awake();
        PlayerLoop.Frame();
    }

    public static void Run(string line)
    {
        // A quoted run gives group 1 without its quotes, and any other run of non-spaces is taken
        // whole: click "Игла (1)" gives ["click", "Игла (1)"]; with no closing quote, "Игла and
        // (1) come out as two words.
        string[] words = Regex.Matches(line, "\"([^\"]*)\"|\\S+").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
        if (words.Length == 0) return;
        try
        {
            // A command short of its name or value reads past the end of words and lands in the
            // IndexOutOfRangeException handler.
            switch (words[0])
            {
                case "click": Press(words[1], "OnMouseDown", "OnMouseUp", "OnMouseUpAsButton"); break;
                case "down": Press(words[1], "OnMouseDown"); break;
                case "up": Press(words[1], "OnMouseUp"); break;
                case "touch": Touch(Get(words[1]), Get(words[2])); break;
                // Any word other than "on" means focus is lost.
                case "focus": Focus(words[1] == "on"); break;
                case "slide": Slide(Get(words[1]).GetComponent<Slider>(), float.Parse(words[2], CultureInfo.InvariantCulture)); break;
                case "wait":
                    // Seconds times 60, rounded, gives the count of frames: "wait 0.5" runs 30
                    // frames, while zero, a negative value or less than 1/120 s runs none.
                    for (int frames = (int)Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) * 60); frames > 0; frames--) PlayerLoop.Frame();
                    break;
                case "show": Show(Get(words[1])); break;
                default: Console.WriteLine("unknown command: " + words[0]); break;
            }
            // This frame is skipped when the command threw, but still runs when Press or Touch
            // printed that nothing was hit.
            if (inputs.Contains(words[0])) PlayerLoop.Frame();
        }
        catch (IndexOutOfRangeException)
        {
            Console.WriteLine("missing a name or value: " + line);
        }
        catch (Exception e)
        {
            // A bad number, an unknown name or an exception thrown by a script reached through
            // SendMessage ends here, and the loop reads the next line.
            Console.WriteLine("error: " + e.Message);
        }
    }

    static GameObject Get(string name)
    {
        // The lookup is by exact name and also finds inactive objects, unlike GameObject.Find.
        return Scene.Objects.TryGetValue(name, out GameObject found) ? found : throw new ArgumentException("no object named " + name);
    }

    /// <summary>An object is hit only while it is active and holds an enabled collider.</summary>
    static bool Hit(GameObject gameObject)
    {
        // Only the object's own activeSelf counts; a missing collider gives null through ?., which
        // is not true, so either an enabled 3D collider or an enabled BoxCollider2D is needed.
        return gameObject.activeSelf && (gameObject.GetComponent<Collider>()?.enabled == true || gameObject.GetComponent<BoxCollider2D>()?.enabled == true);
    }

    static void Press(string name, params string[] messages)
    {
        GameObject pressed = Get(name);
        if (!Hit(pressed))
        {
            Console.WriteLine(name + " is not hit");
            return;
        }
        // For "click" the three messages go in order within one command, before the frame that
        // follows it.
        foreach (string message in messages) pressed.SendMessage(message);
    }

    static void Touch(GameObject a, GameObject b)
    {
        // Only 3D colliders count here; a BoxCollider2D alone makes the two objects not meet.
        Collider colliderA = a.GetComponent<Collider>(), colliderB = b.GetComponent<Collider>();
        if (!a.activeSelf || !b.activeSelf || colliderA?.enabled != true || colliderB?.enabled != true)
        {
            Console.WriteLine(a.name + " and " + b.name + " do not meet");
            return;
        }
        // Both checks come before either message, so b still gets its message even if a's handler
        // deactivates it.
        a.SendMessage("OnTriggerEnter", colliderB);
        b.SendMessage("OnTriggerEnter", colliderA);
    }

    static void Focus(bool hasFocus)
    {
        // The snapshot fixes which objects were active before any handler runs; "focus on" sends
        // OnApplicationFocus(true) and then OnApplicationPause(false).
        foreach (GameObject gameObject in Scene.Objects.Values.Where(o => o.activeSelf).ToArray())
        {
            gameObject.SendMessage("OnApplicationFocus", hasFocus);
            gameObject.SendMessage("OnApplicationPause", !hasFocus);
        }
    }

    static void Slide(Slider slider, float value)
    {
        // The slider is null when the named object holds no Slider; an unknown name has already
        // thrown in Get.
        if (slider == null || !slider.enabled)
        {
            Console.WriteLine("the slider takes no input now");
            return;
        }
        slider.value = value;
    }

    static void Show(GameObject shown)
    {
        Console.WriteLine($"{shown.name}: {(shown.activeSelf ? "active" : "inactive")}, position {shown.transform.position}, angles {shown.transform.eulerAngles}");
        Text text = shown.GetComponent<Text>();
        if (text != null) Console.WriteLine($"  Text \"{text.text}\", font {text.font?.name ?? "none"}, colour {text.color}, {Enabled(text)}");
        Renderer renderer = shown.GetComponent<Renderer>();
        if (renderer != null) Console.WriteLine($"  Renderer {Enabled(renderer)}, material {renderer.material.name}, colour {renderer.material.color}");
        Camera camera = shown.GetComponent<Camera>();
        if (camera != null) Console.WriteLine($"  Camera {Enabled(camera)}, background {camera.backgroundColor}, size {camera.orthographicSize.ToString(CultureInfo.InvariantCulture)}");
        AudioSource source = shown.GetComponent<AudioSource>();
        if (source != null)
        {
            // Playing is tested first, so a clip that has been paused shows as "paused", and
            // anything else as "stopped".
            string state = source.isPlaying ? "playing" : source.isPaused ? "paused" : "stopped";
            Console.WriteLine($"  AudioSource clip {source.clip?.name ?? "none"}, {state}, volume {source.volume.ToString(CultureInfo.InvariantCulture)}{(source.mute ? ", muted" : "")}");
        }
        Collider collider = shown.GetComponent<Collider>();
        if (collider != null) Console.WriteLine($"  BoxCollider {Enabled(collider)}");
        BoxCollider2D collider2D = shown.GetComponent<BoxCollider2D>();
        if (collider2D != null) Console.WriteLine($"  BoxCollider2D {Enabled(collider2D)}");
        Slider slider = shown.GetComponent<Slider>();
        if (slider != null) Console.WriteLine($"  Slider value {slider.value.ToString(CultureInfo.InvariantCulture)}, {Enabled(slider)}");
    }

    static string Enabled(Behaviour behaviour) => behaviour.enabled ? "enabled" : "disabled";
}
