// The start: does the engine's part. Loads a scene, runs frames of 1/60 s and turns typed commands into input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

/// <summary>
/// Runs a scene from standard input: each command line is echoed, executed and followed by one
/// frame; end of input or quit lets web requests finish and saves PlayerPrefs.
/// </summary>
public static class Program
{
    /// <summary>
    /// One frame of game time; "wait 0.5" runs Math.Round(0.5 / FrameTime) = 30 frames.
    /// </summary>
    const float FrameTime = 1f / 60f;

    public static int Main(string[] args)
    {
        // This makes int.Parse of command numbers and the scripts' number formatting behave the
        // same on any machine.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        string scene = args.Length > 0 ? args[0] : "main";
        // Until EndLoad no script gets Awake or OnEnable, so the whole scene exists before any
        // script runs.
        EngineLoop.BeginLoad();
        if (scene == "main") MainScene.Build();
        else if (scene == "cars") CarsScene.Build();
        else { Console.WriteLine("Unknown scene: " + scene + " (main or cars)"); return 2; }
        EngineLoop.EndLoad();
        Console.WriteLine("Scene loaded: " + scene);
        // This frame runs Start on the enabled scripts before AfterFirstFrame and the first
        // command.
        EngineLoop.Frame(FrameTime);
        if (scene == "main") MainScene.AfterFirstFrame();

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            // Comment lines and blank lines are skipped without running a frame.
            if (line.Length == 0 || line.StartsWith("#")) continue;
            Console.WriteLine("> " + line);
            if (line == "quit") break;
            // Calls made by reflection, as in Menu, wrap the real error, so the inner message is
            // printed; the loop and the frame below go on.
            try { Run(line); }
            catch (Exception e) { Console.WriteLine("Command failed: " + (e.InnerException ?? e).Message); }
            EngineLoop.Frame(FrameTime);
        }
        SettleWeb();
        PlayerPrefs.Save();
        Console.WriteLine("Quit: PlayerPrefs saved");
        return 0;
    }

    static void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Paths and labels may hold spaces; words[0] exists because empty lines never get here.
        string rest = line.Substring(words[0].Length).Trim();
        switch (words[0])
        {
            case "tap":
                // Each tap gets its own frame, so frame-based logic sees the taps one by one.
                int taps = words.Length > 1 ? int.Parse(words[1]) : 1;
                for (int i = 0; i < taps; i++)
                {
                    Click(MainScene.TouchAreaPath);
                    EngineLoop.Frame(FrameTime);
                }
                break;
            case "click":
                Click(rest);
                break;
            case "select":
                // "select Canvas/Lang Menu 2" gives path "Canvas/Lang Menu" and option 2: the last
                // word is the option, everything before the last space is the path.
                int option = int.Parse(words[words.Length - 1]);
                Find(rest.Substring(0, rest.LastIndexOf(' '))).GetComponent<Dropdown>().value = option;
                break;
            case "href":
                // Acts as a tap on the link named by the third word; the path here must be a
                // single word.
                Find(words[1]).GetComponent<TextPic>().onHrefClick.Invoke(words[2]);
                break;
            case "wait":
                // "wait 2" runs 120 frames; SettleWeb follows because these frames do not wait for
                // real time.
                int frames = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / FrameTime);
                for (int i = 0; i < frames; i++) EngineLoop.Frame(FrameTime);
                SettleWeb();
                break;
            case "screen":
                List<GameObject> roots = EngineLoop.Roots().ToList();
                foreach (GameObject root in roots) Print(root, Indexed(roots, root));
                break;
            case "menu":
                Menu(words[1], rest.Substring(words[1].Length).Trim());
                break;
            default:
                Console.WriteLine("Commands: tap [N], click PATH, select PATH N, href PATH NAME, wait SECONDS, screen, menu TYPE LABEL, quit");
                break;
        }
    }

    /// <summary>Frames run faster than real time: a web request still under way gets real time (up to 15 s) to answer.</summary>
    static void SettleWeb()
    {
        // Each pass sleeps 10 ms of real time and then runs a frame, so a coroutine waiting on a
        // finished request resumes; after 15 s it stops waiting.
        DateTime until = DateTime.Now.AddSeconds(15);
        while (EngineLoop.WaitingForWeb && DateTime.Now < until)
        {
            System.Threading.Thread.Sleep(10);
            EngineLoop.Frame(FrameTime);
        }
    }

    /// <summary>Presses a button as the event system does: only an active, enabled and interactable one.</summary>
    static void Click(string path)
    {
        GameObject go = Find(path);
        Button button = go.GetComponent<Button>();
        // activeInHierarchy also refuses a button under an inactive parent; an object without a
        // Button is refused the same way.
        if (button == null || !go.activeInHierarchy || !button.enabled || !button.interactable)
        {
            Console.WriteLine("Not clickable: " + path);
            return;
        }
        button.onClick.Invoke();
    }

    /// <summary>Finds an object by its hierarchy path; where names repeat, NAME[i] picks the i-th (from 0), else the first.</summary>
    static GameObject Find(string path)
    {
        IEnumerable<GameObject> candidates = EngineLoop.Roots();
        GameObject found = null;
        foreach (string part in path.Trim('/').Split('/'))
        {
            string name = part;
            int index = 0;
            if (part.EndsWith("]") && part.Contains("["))
            {
                name = part.Substring(0, part.LastIndexOf('['));
                // "Item[2]" gives name "Item" and index 2.
                index = int.Parse(part.Substring(name.Length + 1, part.Length - name.Length - 2));
            }
            // Inactive objects count here; fewer than index + 1 matches gives null and so the
            // exception below.
            found = candidates.Where(g => g.name == name).ElementAtOrDefault(index);
            if (found == null) throw new Exception("no object at " + path);
            candidates = Children(found);
        }
        return found;
    }

    static IEnumerable<GameObject> Children(GameObject go)
    {
        for (int i = 0; i < go.transform.childCount; i++) yield return go.transform.GetChild(i).gameObject;
    }

    /// <summary>The stand-in's screen: every active object that shows something.</summary>
    static void Print(GameObject go, string path)
    {
        // Returning here skips the whole subtree, so only objects active in the hierarchy are
        // printed.
        if (!go.activeSelf) return;
        List<string> shown = new List<string>();
        Text text = go.GetComponent<Text>();
        if (text != null && text.enabled && text.text.Length > 0) shown.Add("\"" + text.text.Replace("\n", "\\n") + "\"");
        TextMesh mesh = go.GetComponent<TextMesh>();
        if (mesh != null) shown.Add("\"" + mesh.text + "\"");
        Slider slider = go.GetComponent<Slider>();
        if (slider != null) shown.Add("[slider " + slider.value.ToString("0.00", CultureInfo.InvariantCulture) + "]");
        Button button = go.GetComponent<Button>();
        if (button != null) shown.Add(button.enabled && button.interactable ? "[button]" : "[button off]");
        Dropdown dropdown = go.GetComponent<Dropdown>();
        if (dropdown != null && dropdown.options.Count > 0) shown.Add("[dropdown " + dropdown.value + ": " + string.Join(" | ", dropdown.options.Select(o => o.text)) + "]");
        ParticleSystem particles = go.GetComponent<ParticleSystem>();
        if (particles != null) shown.Add(particles.isPlaying && particles.enableEmission ? "[particles playing]" : "[particles]");
        Camera camera = go.GetComponent<Camera>();
        if (camera != null) shown.Add("[camera at " + go.transform.position + " fov " + camera.fieldOfView.ToString("0.0", CultureInfo.InvariantCulture) + "]");
        // Objects with nothing to show print no line, but their children are still visited.
        if (shown.Count > 0) Console.WriteLine(path + " " + string.Join(" ", shown));
        List<GameObject> children = Children(go).ToList();
        foreach (GameObject child in children) Print(child, path + "/" + Indexed(children, child));
    }

    /// <summary>The object's name, with [i] where siblings share it.</summary>
    static string Indexed(List<GameObject> siblings, GameObject go)
    {
        List<GameObject> same = siblings.Where(s => s.name == go.name).ToList();
        // Three siblings named Item print as Item[0], Item[1] and Item[2], the same form Find
        // accepts.
        return go.name + (same.Count > 1 ? "[" + same.IndexOf(go) + "]" : string.Empty);
    }

    /// <summary>Runs a [ContextMenu] item of the first component of that type (or on the object at that path), as the editor's inspector does.</summary>
    static void Menu(string typeName, string label)
    {
        // A first word with a slash is a path, and every MonoBehaviour on that object is searched;
        // otherwise only the first component with that class name, in AllObjects order, is
        // searched.
        bool byPath = typeName.Contains("/");
        IEnumerable<GameObject> objects = byPath ? new[] { Find(typeName) } : AllObjects();
        foreach (GameObject go in objects)
            foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
            {
                if (!byPath && b.GetType().Name != typeName) continue;
                foreach (MethodInfo m in b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    ContextMenu item = m.GetCustomAttribute<ContextMenu>();
                    if (item != null && item.menuItem == label) { m.Invoke(b, null); return; }
                }
                // In path mode a miss tries the next component; in type mode the first match ends
                // the search.
                if (byPath) continue;
                Console.WriteLine("No menu item '" + label + "' on " + typeName);
                return;
            }
        Console.WriteLine("No component " + typeName + " in the scene");
    }

    static IEnumerable<GameObject> AllObjects()
    {
        // Reversed pushes make roots and children pop in order, giving a pre-order walk that
        // includes inactive objects.
        Stack<GameObject> stack = new Stack<GameObject>(EngineLoop.Roots().Reverse());
        while (stack.Count > 0)
        {
            GameObject go = stack.Pop();
            yield return go;
            foreach (GameObject child in Children(go).Reverse()) stack.Push(child);
        }
    }
}
