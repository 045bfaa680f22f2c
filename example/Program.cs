// The engine's part for the play scene: builds GameScene, runs its frames, turns each typed line
// into a UI tap, and prints what the tap changed. At the end of input PlayerPrefs is saved, as on
// quitting.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        GameScene.Register();
        SceneManager.LoadScene("GameScene");
        // An empty tap still runs frames until idle, so the Start calls and opening fades finish
        // and their changes are printed before any input is read.
        Show(() => { });
        string line;
        // Input ends at end of stream; blank lines are skipped without running a frame.
        while ((line = Console.ReadLine()) != null)
        {
            if (line.Trim() != "")
            {
                Console.WriteLine("> " + line.Trim());
                Show(() => Tap(line.Trim()));
            }
        }
        // The file is written here, and also wherever a script calls Save, as
        // HintManager.setHintCt does on every call.
        PlayerPrefs.Save();
    }

    /// <summary>
    /// "Class.method", "Class.method argument" (an int where it parses, else a string), or
    /// "Class.field value" for a slider, as a UI button or a dragged slider does.
    /// </summary>
    private static void Tap(string line)
    {
        // Splitting with a count of 2 keeps spaces inside the argument: "A.b x y" gives "A.b" and
        // "x y".
        string[] words = line.Split(' ', 2);
        string[] target = words[0].Split('.', 2);
        Type type = typeof(GameManager).Assembly.GetType(target[0]);
        // The type is looked up by plain name in the scripts' assembly. The script is the first
        // component of that type on an active object. A word without a dot also ends here.
        Component script = type == null || target.Length < 2 ? null : (Component)UnityEngine.Object.FindObjectOfType(type);
        if (script == null)
        {
            Console.WriteLine("no such object in the scene: " + words[0]);
            return;
        }
        FieldInfo field = type.GetField(target[1]);
        // A slider is set only when a float value follows. Otherwise the line falls through to the
        // method search below.
        if (field != null && field.FieldType == typeof(Slider) && words.Length == 2 && float.TryParse(words[1], out float value))
        {
            ((Slider)field.GetValue(script)).value = value;
            return;
        }
        // An argument that parses as an int is passed as an int, else as a string. So "3" can
        // never reach a string parameter.
        object[] args = words.Length < 2 ? new object[0] : new[] { int.TryParse(words[1], out int n) ? n : (object)words[1] };
        // Only public methods, inherited ones included, are searched. Parameter types must match
        // exactly, and the first match in GetMethods order wins.
        MethodInfo method = type.GetMethods().FirstOrDefault(m => m.Name == target[1] && m.GetParameters().Select(p => p.ParameterType)
            .SequenceEqual(args.Select(a => a.GetType())));
        if (method == null)
        {
            Console.WriteLine("no such method or slider: " + line);
            return;
        }
        object result = method.Invoke(script, args);
        if (method.ReturnType != typeof(void))
        {
            Console.WriteLine("= " + result);
        }
    }

    // Runs the tap and the frames after it, then prints what changed.
    private static void Show(Action tap)
    {
        // The snapshots are keyed by object, so an object created by the tap counts as not shown
        // before it.
        Dictionary<GameObject, bool> shown = Host.Objects.ToDictionary(o => o, Shown);
        string slots = Slots();
        string texts = Texts();
        Dictionary<GameObject, Sprite> pictures = Host.Objects.ToDictionary(o => o, Picture);
        Dictionary<string, object> prefs = PlayerPrefs.Snapshot();
        try
        {
            tap();
            Host.RunUntilIdle();
        }
        catch (Exception e)
        {
            // Invoke wraps a thrown exception in TargetInvocationException, so the inner message
            // is printed. Changes made before the throw are still reported below.
            Console.WriteLine("[exception] " + (e.InnerException ?? e).Message);
        }
        Print("shown", Host.Objects.Where(o => Shown(o) && !shown.GetValueOrDefault(o)).Select(o => o.name));
        // An object dropped by a scene load is no longer in Host.Objects and is reported hidden.
        Print("hidden", shown.Where(s => s.Value && (!Host.Objects.Contains(s.Key) || !Shown(s.Key))).Select(s => s.Key.name));
        if (Slots() != slots)
        {
            Console.WriteLine("  slots: " + Slots());
        }
        if (Texts() != texts)
        {
            Console.WriteLine("  text: " + Texts());
        }
        // The item list buttons are left out because Slots already prints their sprites.
        Print("pictures", Host.Objects.Where(o => Picture(o) != pictures.GetValueOrDefault(o) && !o.name.StartsWith("ItemListButton"))
            .Select(o => o.name + "=" + (Picture(o)?.name ?? "-")));
        Dictionary<string, object> now = PlayerPrefs.Snapshot();
        // Equals on boxed values compares types too, so an int 1 replaced by a float 1 is reported
        // as a change.
        Print("prefs", now.Where(kv => !Equals(prefs.GetValueOrDefault(kv.Key), kv.Value)).Select(kv => kv.Key + "=" + kv.Value)
            .Concat(prefs.Keys.Except(now.Keys).Select(key => key + " deleted")));
    }

    private static bool Shown(GameObject o)
    {
        CanvasGroup group = o.GetComponent<CanvasGroup>();
        // Only the object's own active flag counts.
        return o.activeSelf && (group == null || group.alpha > 0f);
    }

    private static Sprite Picture(GameObject o)
    {
        return o.GetComponent<Image>()?.sprite;
    }

    // The selected item, drawn bright, is marked with a star.
    private static string Slots()
    {
        ItemManager items = (ItemManager)UnityEngine.Object.FindObjectOfType(typeof(ItemManager));
        // A slot with sprite Item_Coin_00 at full alpha prints "Item_Coin_00*"; an empty slot
        // prints "-".
        return items == null ? "" : string.Join(" | ", items.ItemListButton.Select(b => b.GetComponent<Image>())
            .Select(image => (image.sprite?.name ?? "-") + (image.sprite != null && image.color.a == 1f ? "*" : "")));
    }

    private static string Texts()
    {
        return string.Join(" | ", Host.Objects.Select(o => o.GetComponent<Text>()?.text).Where(text => !string.IsNullOrEmpty(text)));
    }

    private static void Print(string label, IEnumerable<string> names)
    {
        if (names.Any())
        {
            Console.WriteLine($"  {label}: {string.Join(", ", names)}");
        }
    }
}
