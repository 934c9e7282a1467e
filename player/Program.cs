// Does the Unity player's part: loads a scene, runs its frames (1/60 s of game time each), and
// takes typed commands on standard input for what a person does (see README.md).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Player
{
    static object pressed;
    static Vector2 pointer;
    static List<string> shown = new List<string>();

    public static void Main(string[] args)
    {
        Scenes.Load(args.Length > 0 ? args[0] : "Menu");
        shown = Lines();
        string line;
        while (!Application.quitting && (line = Console.ReadLine()) != null) Run(line);
    }

    public static void Frame() => Engine.Frame(1f / 60);

    /// Does what one typed command says, then prints what it changed in the visible scene: show
    /// prints all of it.
    public static void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        Do(words);
        Print(words[0] == "show");
        // A scene that the command asked for loads once what the command showed is printed.
        if (SceneManager.pending != null)
        {
            Scenes.Load(SceneManager.pending);
            Print(false);
        }
    }

    static void Print(bool all)
    {
        var lines = Lines();
        if (all) lines.ForEach(Console.WriteLine);
        else
        {
            lines.Except(shown).ToList().ForEach(l => Console.WriteLine("+ " + l));
            shown.Except(lines).ToList().ForEach(l => Console.WriteLine("- " + l));
        }
        shown = lines;
    }

    /// Every command but show and wait is followed by a frame.
    static void Do(string[] words)
    {
        switch (words[0])
        {
            case "show":
                return;
            case "wait":
                for (var i = 0; i < float.Parse(words[1]) * 60; i++) Frame();
                return;
            case "key":
                Engine.keysDown.Add(Enum.Parse<KeyCode>(words[1]));
                break;
            case "down":
                // Unity's EventSystem: the control pressed gets the drag and the release too.
                pressed = Engine.Behaviours().OfType<IPointerDownHandler>().FirstOrDefault();
                (pressed as IPointerDownHandler)?.OnPointerDown(Pointer(words));
                break;
            case "drag":
                (pressed as IDragHandler)?.OnDrag(Pointer(words));
                break;
            case "up":
                (pressed as IPointerUpHandler)?.OnPointerUp(Pointer(words));
                pressed = null;
                break;
            default:
                Click(words);
                break;
        }
        Frame();
    }

    static PointerEventData Pointer(string[] words)
    {
        if (words.Length > 2) pointer = new Vector2(float.Parse(words[1]), float.Parse(words[2]));
        return new PointerEventData { position = pointer };
    }

    /// A button click: the public method of that name, with an int where it takes one.
    static void Click(string[] words)
    {
        foreach (var behaviour in Engine.Behaviours())
        {
            var method = behaviour.GetType().GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance);
            if (method == null || method.GetParameters().Length != words.Length - 1) continue;
            method.Invoke(behaviour, words.Skip(1).Select(w => (object)int.Parse(w)).ToArray());
            return;
        }
        Console.WriteLine("No button or command " + string.Join(" ", words));
    }

    /// Each active object's path with its text, image and renderer.
    static List<string> Lines()
    {
        var lines = new List<string>();
        foreach (var o in Engine.objects.Where(o => o.activeInHierarchy))
        {
            var line = o.name;
            for (var t = o.transform.parent; t != null; t = t.parent) line = t.gameObject.name + "/" + line;
            var text = o.GetComponent<Text>();
            if (text != null) line += "  text \"" + text.text + "\" " + text.color;
            var image = o.GetComponent<Image>();
            if (image != null) line += "  image " + (image.sprite?.name ?? "none") + " " + image.color;
            var renderer = o.GetComponent<Renderer>();
            if (renderer != null) line += "  renderer " + (renderer.enabled ? "on " : "off ") + renderer.material.color;
            lines.Add(line);
        }
        return lines;
    }
}
