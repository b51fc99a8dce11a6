// The host: plays Unity's part for the game's scripts. It builds the scenes, runs frames and
// delivers the player's taps, drags and trigger contacts, read as commands on standard input;
// after each command it prints what changed on screen.
//   call Script.Method [int or object name]   a handler, as the scene's button or event calls it
//   tap Object                                the object's Button, when it is interactable
//   drag Object Target                        drag onto the target: begin, drag, contact if picked up, end
//   wait Seconds                              run frames
//   show Object                               the object's state
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        if (args.Length > 0) PlayerPrefs.UseFile(args[0]);
        UnityEngine.Random.InitState(1);
        Scenes.Start();
        EngineHost.Frame();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#")) continue;
            var before = Snapshot();
            int level = Application.loadedLevel;
            try { Run(words); }
            catch (Exception e) { Console.WriteLine("! " + (e is TargetInvocationException t ? t.InnerException : e).Message); }
            PlayerPrefs.Save();
            if (level != Application.loadedLevel) Console.WriteLine("= scene " + Application.loadedLevel);
            else PrintChanges(before, Snapshot());
        }
    }

    public static void Run(string[] words)
    {
        switch (words[0])
        {
            case "call": Call(words[1], words.Length > 2 ? words[2] : null); EngineHost.Frame(); break;
            case "tap": Tap(Object(words[1])); EngineHost.Frame(); break;
            case "drag": Drag(Object(words[1]), Object(words[2])); EngineHost.Frame(); break;
            case "wait": EngineHost.Wait(float.Parse(words[1], CultureInfo.InvariantCulture)); break;
            case "show": Console.WriteLine(Describe(Object(words[1]), true)); break;
            default: throw new ArgumentException("unknown command " + words[0]);
        }
    }

    /// <summary>The first object of the scene with that name, an active one if there is one.</summary>
    public static GameObject Object(string name)
    {
        return EngineHost.Objects().Where(o => o.name == name).OrderBy(o => !o.activeInHierarchy).FirstOrDefault()
            ?? throw new ArgumentException("no object " + name);
    }

    public static void Call(string target, string argument)
    {
        var parts = target.Split('.');
        var script = EngineHost.Objects().SelectMany(o => o.GetComponents<MonoBehaviour>())
            .FirstOrDefault(s => s.GetType().Name == parts[0]) ?? throw new ArgumentException("no script " + parts[0]);
        var method = script.GetType().GetMethod(parts[1]) ?? throw new ArgumentException("no handler " + target);
        var parameters = method.GetParameters();
        object value = null;
        if (parameters.Length == 1)
        {
            var type = parameters[0].ParameterType;
            value = type == typeof(int) ? int.Parse(argument) : type == typeof(GameObject) ? Object(argument) : (object)Object(argument).transform;
        }
        method.Invoke(script, parameters.Length == 1 ? new[] { value } : null);
    }

    public static void Tap(GameObject go)
    {
        var button = go.GetComponent<Button>();
        if (button == null || !button.interactable || !go.activeInHierarchy) throw new InvalidOperationException(go.name + " cannot be tapped");
        button.onClick.Invoke();
    }

    /// <summary>As the player drags with ItemsDrag: begin, drag over the target, the trigger
    /// contact when the item was picked up (not tagged "NotMove") and both colliders are
    /// enabled, end.</summary>
    public static void Drag(GameObject item, GameObject target)
    {
        var drag = EngineHost.Objects().Select(o => o.GetComponent<ItemsDrag>()).First(d => d != null);
        var handle = item.transform;
        bool pickedUp = item.tag != "NotMove";
        drag.BeginDrag(handle);
        Input.mousePosition = target.transform.position;
        drag.Drag(handle);
        var itemCollider = item.GetComponent<Collider2D>();
        var targetCollider = target.GetComponent<Collider2D>();
        if (pickedUp && itemCollider != null && itemCollider.enabled && targetCollider != null && targetCollider.enabled && item.activeInHierarchy && target.activeInHierarchy)
            foreach (var script in target.GetComponents<MonoBehaviour>())
            {
                var contact = script.GetType().GetMethod("OnTriggerEnter2D", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (contact != null) contact.Invoke(script, new object[] { itemCollider });
            }
        drag.EndDrag(handle);
    }

    public static string Describe(GameObject go, bool withPosition)
    {
        var parts = new List<string> { go.activeInHierarchy ? "active" : "inactive" };
        var text = go.GetComponent<Text>();
        if (text != null) parts.Add("text=\"" + text.text + "\"");
        var image = go.GetComponent<Image>();
        if (image != null && image.sprite != null) parts.Add("sprite=" + image.sprite.name);
        if (image != null && image.fillAmount != 1f) parts.Add("fill=" + image.fillAmount.ToString("0.00"));
        var button = go.GetComponent<Button>();
        if (button != null) parts.Add(button.interactable ? "interactable" : "not interactable");
        if (withPosition) parts.Add("at " + go.transform.localPosition + " scale " + go.transform.localScale);
        return go.name + ": " + string.Join(" ", parts);
    }

    static Dictionary<GameObject, string> Snapshot()
    {
        return EngineHost.Objects().ToDictionary(o => o, o => Describe(o, false));
    }

    static void PrintChanges(Dictionary<GameObject, string> before, Dictionary<GameObject, string> after)
    {
        foreach (var kv in after)
            if (!before.TryGetValue(kv.Key, out var old)) Console.WriteLine("+ " + kv.Value);
            else if (old != kv.Value) Console.WriteLine("~ " + kv.Value);
        foreach (var kv in before)
            if (!after.ContainsKey(kv.Key)) Console.WriteLine("- " + kv.Key.name);
    }
}
