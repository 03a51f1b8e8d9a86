/*
 * Builds the main scene in code, as shared/scene.md lists it: each object with its components and
 * scripts in the order given, the same wiring on every instance of a script, and blank
 * placeholders for the clips, fonts and materials that the scene would hold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
    /// <summary>
    /// Keyed by name: a repeated name replaces the earlier entry here, while GameObject.scene still
    /// holds both objects.
    /// </summary>
    public static readonly Dictionary<string, GameObject> Objects = new Dictionary<string, GameObject>();
    /// <summary>
    /// styles[k - 1] gives the name of style k, which the loop in Build joins into object names.
    /// </summary>
    static readonly string[] styles = { "8-бит", "Рок", "90-е", "Джаз", "Восток" };
    /// <summary>
    /// This order fixes each language object's name and its place in the grid that Build lays out.
    /// </summary>
    static readonly string[] languages = { "ENG", "RUS", "UKR", "POL", "ITA", "SPA", "CHN", "POR", "FRA", "GER", "JPN" };

    public static void Build()
    {
        // PlayerLoop.Clear empties only the engine's list, so this map must be emptied too, or
        // names from an earlier build would point at dead objects.
        Objects.Clear();
        // Renderer, 2D collider and audio source shared by every on-screen button; scripts are
        // added after them.
        Type[] button = { typeof(Renderer), typeof(BoxCollider2D), typeof(AudioSource) };

        // A "|"-separated list makes one object per name, each with the same components.
        Add("Main Camera|Settings1Camera|Settings2Camera|Settings3Camera|Settings4Camera", typeof(Camera));
        Add("AudioSlider", typeof(Slider));

        Add("Logo", typeof(Renderer), typeof(Logo));
        Add("Ads", typeof(Ads));
        // Components keep this order: GetComponent returns the first match and SendMessage visits
        // scripts in the order they were added.
        Add("Button_left|Button_right", button.Concat(new[] { typeof(Volume), typeof(StyleSystem) }).ToArray());
        Add("Button_menu", button.Concat(new[] { typeof(CameraChanging), typeof(Volume), typeof(ButtonColor) }).ToArray());
        Add("Button_play", button.Concat(new[] { typeof(Game), typeof(MainAudio), typeof(Volume) }).ToArray());
        Add("Style");
        Add("TStyle", typeof(Text), typeof(StyleSystem));
        Add("TPlay", typeof(Text), typeof(LangOption));
        Add("Alarm (1)|Alarm (2)", typeof(Renderer));
        // Tags are set after Add; both alarms then share "Alarm" and are found by tag only while
        // active.
        Objects["Alarm (1)"].tag = Objects["Alarm (2)"].tag = "Alarm";
        Add("ScoreDouble");
        Add("Star", typeof(Renderer));
        Add("TScore", typeof(Text));
        Add("MoneyDouble");
        Add("Coin", typeof(Renderer));
        Add("TMoney", typeof(Text));
        Add("NewRecord", typeof(Text), typeof(LangOption));
        Add("Congrats (1)|Congrats (2)|ActualScore", typeof(Text));
        Add("B_On|B_Off|GameExit|PauseField", typeof(Renderer));
        Add("TPause", typeof(Text), typeof(LangOption));

        // For k = 2, style is "Рок", giving "gr2", "Игла (2)", "Пл_Рок", "Рок_чб", "Пл_Рок_чб" and
        // "LockedStyle2".
        for (int k = 1; k <= 5; k++)
        {
            string style = styles[k - 1];
            Add("gr" + k);
            Add("Игла (" + k + ")", typeof(Renderer), typeof(BoxCollider), typeof(LsPink), typeof(Game));
            Add("Пл_" + style);
            // One call makes two objects, both holding only a Renderer.
            Add(style + "_чб|Пл_" + style + "_чб", typeof(Renderer));
            Add("LockedStyle" + k, typeof(Renderer), typeof(BoxCollider2D), typeof(Game));
        }

        Add("Axis", typeof(Axis));
        Add("Ball", typeof(Renderer), typeof(BoxCollider), typeof(Axis), typeof(Needle));
        Add("GameField", typeof(BoxCollider2D), typeof(Axis));
        Add("Counter", typeof(BoxCollider));
        Add("Button_pause|Button_continue|Button_Gexit", button.Concat(new[] { typeof(Game), typeof(MainAudio) }).ToArray());
        Add("Start|Loop", typeof(AudioSource), typeof(MainAudio));

        Add("TLanguage|TSound", typeof(Text), typeof(LangOption));
        Add(string.Join("|", languages), typeof(BoxCollider2D), typeof(LangSystem));
        for (int i = 0; i < languages.Length; i++)
        {
            // Four columns: i % 4 * 1.5 - 2.25 gives x of -2.25, -0.75, 0.75 or 2.25, and integer
            // i / 4 gives y of 2, 1 or 0; i = 5 ("SPA") lands at (-0.75, 1). With 11 languages the
            // last row holds three.
            Objects[languages[i]].transform.position = new Vector3(i % 4 * 1.5f - 2.25f, 2f - i / 4, 0f);
        }
        Add("Outline", typeof(LangSystem));
        // Append adds the single Volume script after the button set.
        Add("Audio", button.Append(typeof(Volume)).ToArray());
        Add("On|Off", typeof(Renderer));
        Add("Button_exit1|Button_about|Button_garbage|Button_exit2|Button_license|Button_no|Button_exit3", typeof(BoxCollider2D), typeof(CameraChanging));
        Add("Button_yes", typeof(BoxCollider2D), typeof(CameraChanging), typeof(Game));
        Add("T (1)|T (2)|T (3)|TYes|TNo|License", typeof(Text), typeof(LangOption));
        Add("Me (1)", typeof(Text), typeof(BoxCollider2D), typeof(LangOption), typeof(Game));
        Add("Me (2)", typeof(Text), typeof(LangOption));
        Add("Me (3)", typeof(BoxCollider2D), typeof(Game));

        // Wiring runs after every Add so each lookup finds its object, and before the host sends
        // Awake.
        Wire();
    }

    /// <summary>
    /// Each new GameObject also registers itself in the engine's scene list, so objects are made
    /// and awoken in this call order.
    /// </summary>
    static void Add(string names, params Type[] components)
    {
        foreach (string name in names.Split('|'))
        {
            GameObject gameObject = new GameObject(name);
            Objects[name] = gameObject;
            foreach (Type component in components) gameObject.AddComponent(component);
        }
    }

    static void Wire()
    {
        // Every clip is 4 seconds long, and all scripts share these same instances, one per name.
        Dictionary<string, AudioClip> clips = new[] { "start1", "loop1", "start2", "loop2", "start3", "loop3", "start4", "loop4", "start5", "loop5", "ordinary", "alarm" }
            .ToDictionary(name => name, name => new AudioClip { name = name, length = 4f });
        Dictionary<string, Material> textures = new[] { "textureGrey", "texture1", "texture2", "texture3", "texture4", "texture5" }
            .ToDictionary(name => name, name => new Material { name = name });
        // Two fonts shared by every LangSystem.
        Font ocr = new Font { name = "Ocr" }, notOcr = new Font { name = "notOcr" };
        // One slider shared by CameraChanging, Volume and MainAudio.
        Slider slider = Objects["AudioSlider"].GetComponent<Slider>();

        // Each object holds at most one Game, so every Game script gets the same references.
        foreach (Game game in Scripts<Game>())
        {
            game.MainCamera = Objects["Main Camera"].GetComponent<Camera>();
            game.B_left = Objects["Button_left"];
            game.B_right = Objects["Button_right"];
            game.B_menu = Objects["Button_menu"];
            game.B_play = Objects["Button_play"];
            game.Style = Objects["Style"];
            game.Star = Objects["Star"];
            game.TScore = Objects["TScore"];
            game.Coin = Objects["Coin"];
            game.TMoney = Objects["TMoney"];
            game.B_On = Objects["B_On"];
            game.B_Off = Objects["B_Off"];
            game.GameExit = Objects["GameExit"];
            game.PauseField = Objects["PauseField"];
            game.ActualScore = Objects["ActualScore"];
            game.ball = Objects["Ball"];
        }
        foreach (CameraChanging changing in Scripts<CameraChanging>())
        {
            changing.MainCamera = Objects["Main Camera"].GetComponent<Camera>();
            changing.Settings1Camera = Objects["Settings1Camera"].GetComponent<Camera>();
            changing.Settings2Camera = Objects["Settings2Camera"].GetComponent<Camera>();
            changing.Settings3Camera = Objects["Settings3Camera"].GetComponent<Camera>();
            changing.Settings4Camera = Objects["Settings4Camera"].GetComponent<Camera>();
            changing.AudioSlider = slider;
        }
        foreach (Volume volume in Scripts<Volume>())
        {
            volume.AudioSlider = slider;
            volume.On = Objects["On"];
            volume.Off = Objects["Off"];
            volume.ordinary = clips["ordinary"];
            volume.alarm = clips["alarm"];
        }
        foreach (MainAudio audio in Scripts<MainAudio>())
        {
            audio.AudioSlider = slider;
            audio.start1 = clips["start1"];
            audio.loop1 = clips["loop1"];
            audio.start2 = clips["start2"];
            audio.loop2 = clips["loop2"];
            audio.start3 = clips["start3"];
            audio.loop3 = clips["loop3"];
            audio.start4 = clips["start4"];
            audio.loop4 = clips["loop4"];
            audio.start5 = clips["start5"];
            audio.loop5 = clips["loop5"];
        }
        foreach (StyleSystem carousel in Scripts<StyleSystem>())
        {
            carousel.gr1 = Objects["gr1"];
            carousel.gr2 = Objects["gr2"];
            carousel.gr3 = Objects["gr3"];
            carousel.gr4 = Objects["gr4"];
            carousel.gr5 = Objects["gr5"];
            carousel.Button_left = Objects["Button_left"];
            carousel.Button_right = Objects["Button_right"];
        }
        foreach (LangSystem language in Scripts<LangSystem>())
        {
            language.Ocr = ocr;
            language.notOcr = notOcr;
        }
        foreach (LsPink pink in Scripts<LsPink>())
        {
            pink.textureGrey = textures["textureGrey"];
            pink.texture1 = textures["texture1"];
            pink.texture2 = textures["texture2"];
            pink.texture3 = textures["texture3"];
            pink.texture4 = textures["texture4"];
            pink.texture5 = textures["texture5"];
        }
    }

    /// <summary>
    /// Lazy: each foreach above runs it afresh, taking the first component of type T on each object
    /// and dropping objects without one; the class constraint allows the null test.
    /// </summary>
    static IEnumerable<T> Scripts<T>() where T : class
    {
        return Objects.Values.Select(gameObject => gameObject.GetComponent<T>()).Where(script => script != null);
    }
}
