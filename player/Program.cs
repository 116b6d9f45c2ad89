/*
 * Runs the scripts without a screen. Start points the engine at Scenes.Build and loads scene 0.
 * Main then reads one command per line from standard input and passes each to Run, stopping when
 * input ends or a command sets Engine.quit. Run parses the verb, acts on Engine (loading, mouse,
 * keys, GUI buttons, typing or script methods) and advances frames of FrameTime seconds. Every
 * action goes through Changes, which records active flags and Text values, runs the action, and
 * returns a block headed by the command that lists objects shown or hidden, texts changed and
 * messages printed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the Unity player's part: builds the scenes in code, runs the frames, feeds the commands
/// read from standard input and prints what changed on screen after each one.
/// </summary>
public static class Player
{
    /// <summary>
    /// Seconds each frame advances; wait turns seconds into frames with it, so wait 1.5 runs 75
    /// frames.
    /// </summary>
    const float FrameTime = 0.02f;

    static void Main()
    {
        // UTF-8 with no byte-order mark, so the output begins with the first printed character.
        Console.OutputEncoding = new System.Text.UTF8Encoding(false);
        Console.Write(Start());
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            // Blank lines and lines starting with # are skipped, so a command file can hold
            // comments.
            if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#")) continue;
            Console.Write(Run(line));
        }
    }

    /// <summary>Registers the scene loader and loads scene 0; gives what it printed.</summary>
    public static string Start()
    {
        Application.dataPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
        Engine.Loader = Scenes.Build;
        Engine.quit = false;
        // Clearing the object list makes a repeated Start begin from an empty scene.
        Engine.objects.Clear();
        Time.timeScale = 1;
        return Changes(() => Engine.Load(0), "start");
    }

    /// <summary>Runs one command and gives the changes it made, as the player prints them.</summary>
    public static string Run(string line)
    {
        // At most three parts, so the third keeps its spaces: "type box hello big world" gives
        // verb type, what box and rest "hello big world".
        var parts = line.Trim().Split(new[] { ' ' }, 3);
        string verb = parts[0], what = parts.Length > 1 ? parts[1] : "", rest = parts.Length > 2 ? parts[2] : null;
        return Changes(() =>
        {
            switch (verb)
            {
                // A word that parses as an integer loads by index, any other by scene name;
                // Scenes.Build matches both on their text.
                case "load": Engine.Load(int.TryParse(what, out var index) ? (object)index : what); Frames(1); break;
                case "press": Press(what, rest); Frames(1); break;
                case "click":
                    if (!Engine.Click(Find(what))) Engine.Print(what + " can't be clicked now");
                    Frames(1);
                    break;
                case "hover": Engine.Hover(Find(what)); Frames(1); break;
                case "leave": Engine.Leave(Find(what)); Frames(1); break;
                case "type": Type(Find(what), rest ?? ""); Frames(1); break;
                // Key names match KeyCode ignoring case; an unknown name makes Enum.Parse throw
                // ArgumentException, which Changes prints as a message.
                case "key": Engine.Key((KeyCode)Enum.Parse(typeof(KeyCode), what, true)); Frames(1); break;
                // Everything after "gui" is the label, spaces included; OnGUI sees the click in
                // the next frame.
                case "gui": Engine.GuiClick(line.Trim().Substring(4).Trim()); Frames(1); break;
                // wait 0.5 gives 0.5 / 0.02 = 25 frames, rounded to the nearest whole frame.
                case "wait": Frames((int)Math.Round(float.Parse(what, CultureInfo.InvariantCulture) / FrameTime)); break;
                case "quit": Engine.quit = true; break;
                default: Engine.Print("unknown command " + verb); break;
            }
        }, line.Trim());
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count && !Engine.quit; i++) Engine.Frame(FrameTime);
    }

    static GameObject Find(string name)
    {
        // When names repeat, the first object wins; a miss throws ArgumentException, which Changes
        // reports as a line of output.
        var o = Engine.objects.FirstOrDefault(g => g.name == name);
        if (o == null) throw new ArgumentException("no object " + name + " in this scene");
        return o;
    }

    /// <summary>A UI button: the public method of that name on a script of the scene.</summary>
    static void Press(string method, string arg)
    {
        foreach (var c in Engine.objects.ToList().SelectMany(o => o.Components).ToList())
        {
            // Skips components from the engine assembly, so only the scenes' scripts can be
            // pressed.
            if (c.GetType().Assembly == typeof(GameObject).Assembly) continue;
            // Matches name and arity: one parameter when an argument was given, none otherwise.
            var m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (arg == null ? 0 : 1));
            if (m == null) continue;
            // An int parameter gets the argument parsed as an int; any other parameter gets the
            // string.
            var args = arg == null ? new object[0]
                : new[] { m.GetParameters()[0].ParameterType == typeof(int) ? (object)int.Parse(arg) : arg };
            Engine.Guard(() =>
            {
                // Unwrapping the reflection wrapper lets Guard report the script's own exception.
                try { m.Invoke(c, args); }
                catch (TargetInvocationException e) { throw e.InnerException; }
            });
            // Only the first script with a matching method is invoked.
            return;
        }
        throw new ArgumentException("no button " + method + " in this scene");
    }

    static void Type(GameObject o, string text)
    {
        var field = o.GetComponent<InputField>();
        if (field != null) field.text = text;
        else o.GetComponent<Text>().text = text;
    }

    /// <summary>Runs an action and lists what it changed: objects shown and hidden, texts, prints.</summary>
    static string Changes(Action action, string command)
    {
        // Objects created by the action are absent from this snapshot, so they never appear as
        // shown or hidden.
        var active = Engine.objects.ToDictionary(o => o, o => o.activeInHierarchy);
        var texts = Engine.objects.SelectMany(o => o.Components.OfType<Text>()).ToDictionary(t => t, t => t.text);
        // Clears earlier messages so the block lists only what this action printed.
        Engine.printed.Clear();
        try { action(); }
        catch (ArgumentException e) { Engine.Print(e.Message); }
        var output = new System.Text.StringBuilder("> " + command + "\n");
        var shown = Engine.objects.Where(o => active.ContainsKey(o) && o.activeInHierarchy && !active[o]).Select(o => o.name).ToList();
        var hidden = Engine.objects.Where(o => active.ContainsKey(o) && !o.activeInHierarchy && active[o]).Select(o => o.name).ToList();
        if (shown.Any()) output.Append("shown: " + string.Join(", ", shown) + "\n");
        if (hidden.Any()) output.Append("hidden: " + string.Join(", ", hidden) + "\n");
        foreach (var t in Engine.objects.SelectMany(o => o.Components.OfType<Text>()))
        {
            // A Text seen before is listed when its value changed; a Text created by the action is
            // listed when it is non-empty.
            if (texts.TryGetValue(t, out var before) ? before != t.text : t.text.Length > 0)
                output.Append(t.gameObject.name + ": " + t.text.TrimEnd() + "\n");
        }
        // Repeated messages collapse into one line with a count, in order of first appearance:
        // three identical prints give "text (x3)".
        foreach (var g in Engine.printed.GroupBy(p => p))
            output.Append(g.Key + (g.Count() > 1 ? " (x" + g.Count() + ")" : "") + "\n");
        return output.ToString();
    }
}
