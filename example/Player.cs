// The engine's part: builds the scenes in code, runs the frame loop and takes taps and keys on
// standard input, a command a line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Static state here lives across calls to Run, so Run and Load reset it rather than relying on
/// initial values.
/// </summary>
public static class Player
{
    /// <summary>
    /// Index of the loaded scene, used only to print the look report.
    /// </summary>
    static int scene;
    static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
    static readonly List<AudioSource> sources = new List<AudioSource>();
    /// <summary>
    /// How many entries of scripts have had Start called; Frame calls Start on any script at or
    /// past this index, so Load sets it back to 0.
    /// </summary>
    static int started;

    public static void Main()
    {
        Run(Console.In);
    }

    public static void Run(TextReader input)
    {
        // Both flags are static and survive an earlier Run (as in the tests), so they are reset
        // before the splash scene loads.
        Application.levelToLoad = -1;
        Application.quitting = false;
        Load(0);
        string line;
        // Input ends at end of stream or once Application.Quit sets quitting, so commands after a
        // quit are never read.
        while (!Application.quitting && (line = input.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                continue;
            try
            {
                Command(words);
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
            {
                Console.WriteLine("unknown command: " + line);
            }
        }
        // Writes the stored preferences to the PlayerPrefs file once, at the end of the run.
        PlayerPrefs.Save();
    }

    static void Command(string[] words)
    {
        switch (words[0])
        {
            case "tap":
                // A tap takes two frames: the first reports a key or press through anyKey, the
                // second sets click so that a GUI.Button under the pointer returns true. For "tap
                // 400 240" the pointer is (400, 240, 0).
                GUI.pointer = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
                Input.anyKey = true;
                Frame();
                Input.anyKey = false;
                GUI.click = true;
                Frame();
                break;
            case "hover":
                GUI.pointer = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
                Frame();
                break;
            case "key":
                // Enum.Parse throws ArgumentException for a name outside KeyCode, which Run
                // reports as an unknown command; keyDown lasts one frame only.
                Input.keyDown = Enum.Parse<KeyCode>(words[1]);
                Input.anyKey = true;
                Frame();
                Input.keyDown = KeyCode.None;
                Input.anyKey = false;
                break;
            case "wait":
                for (var i = int.Parse(words[1]); i > 0; i--)
                    Frame();
                break;
            case "destroy":
                var target = GameObject.Find(words[1]);
                if (target == null)
                    Console.WriteLine("no " + words[1]);
                else
                    Object.Destroy(target);
                break;
            case "look":
                Console.WriteLine("scene " + scene + ", volume " + AudioListener.volume);
                foreach (var source in sources)
                    Console.WriteLine("audio " + source.name + (source.enabled ? " on" : " off"));
                foreach (var o in GameObject.live)
                    Console.WriteLine("object " + o.name + " " + o.transform.position);
                foreach (var drawn in GUI.drawn)
                    Console.WriteLine(drawn);
                break;
            default:
                throw new ArgumentException();
        }
    }

    /// <summary>
    /// Order within a frame: Start for scripts not yet started, then FixedUpdate on all scripts,
    /// then Update on all, then the GUI pass, then any requested scene load.
    /// </summary>
    static void Frame()
    {
        for (; started < scripts.Count; started++)
            Call(scripts[started], "Start");
        foreach (var method in new[] { "FixedUpdate", "Update" })
            foreach (var script in scripts)
                Call(script, method);
        // On a click frame one pass consumes the click; the second pass then redraws, so the drawn
        // list shows the screen after the press.
        if (GUI.click)
        {
            GuiPass();
            // Cleared even when no button was under the pointer, so a click never carries into a
            // later frame.
            GUI.click = false;
        }
        GuiPass();
        // LoadLevel only records the index, and the load runs here after every script call,
        // because clearing scripts inside those foreach loops would break their enumeration.
        if (Application.levelToLoad >= 0)
            Load(Application.levelToLoad);
    }

    static void GuiPass()
    {
        // Reset before each pass so only a button under the pointer in this pass leaves a tooltip,
        // and drawn holds just this pass's output.
        GUI.tooltip = "";
        GUI.drawn.Clear();
        foreach (var script in scripts)
            Call(script, "OnGUI");
    }

    static void Load(int index)
    {
        Application.levelToLoad = -1;
        scene = index;
        // ToList copies the list because Destroy removes each object from GameObject.live while it
        // is being walked.
        foreach (var o in GameObject.live.ToList())
            Object.Destroy(o);
        scripts.Clear();
        sources.Clear();
        started = 0;
        if (index == 0)
            scripts.Add(new Splash_screens_code());
        else if (index == 1)
            scripts.Add(new menu_all());
        else
        {
            // Any index other than 0 and 1 builds the same level scene; the spawn point sits at
            // (3, 0, 5).
            new GameObject("first_inst_point").transform.position = new Vector3(3, 0, 5);
            var enemy = new GameObject("enemy");
            // The enemy template is kept out of live, so Find and look never see it, only its
            // clones.
            GameObject.live.Remove(enemy);
            scripts.Add(new GameController());
            scripts.Add(new EnemySpawner { enemy1 = enemy });
            scripts.Add(new CallLeadbolt());
        }
        // Fields are filled before Awake so scripts can use them straight away.
        foreach (var script in scripts)
            Fill(script);
        Console.WriteLine("scene " + index + " loaded");
        foreach (var script in scripts)
            Call(script, "Awake");
    }

    static void Fill(MonoBehaviour script)
    {
        // GetFields with no flags returns only public fields; others stay unset.
        foreach (var field in script.GetType().GetFields())
        {
            // Each asset is named after its field, so look lines show the field name, as in
            // "texture BG".
            if (field.FieldType == typeof(Texture))
                field.SetValue(script, new Texture { name = field.Name });
            else if (field.FieldType == typeof(GUISkin))
                field.SetValue(script, new GUISkin { name = field.Name, customStyles = Enumerable.Range(0, 18).Select(i => new GUIStyle { name = i.ToString() }).ToArray() });
            else if (field.FieldType == typeof(AudioSource))
            {
                var source = new AudioSource { name = field.Name };
                // Registered so look can report each source's enabled state.
                sources.Add(source);
                field.SetValue(script, source);
            }
        }
    }

    static void Call(MonoBehaviour script, string method)
    {
        // GetMethod without binding flags finds only public methods; when none exists the ?. skips
        // the call.
        script.GetType().GetMethod(method)?.Invoke(script, null);
    }
}
