// The start: does the host's part and no more. It loads scene 0, runs frames on the engine's
// stand-in and passes the taps that it reads from standard input to the scripts, as the engine's
// UI would. One line a tap (see README.md).
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Drives the game from text: Main hands each input line to Run, which resolves an object path with
/// Find, then calls a method, invokes a button, writes a Text or fakes a drag, and advances one
/// frame.
/// </summary>
public static class Host
{
    public static void Main(string[] args)
    {
        // Only the exact pair --data and a path sets the save folder; any other arguments pass
        // null and leave persistentDataPath as it is.
        Start(args.Length == 2 && args[0] == "--data" ? args[1] : null);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            try
            {
                Run(line);
            }
            catch (Exception e)
            {
                // Scripts run through MethodInfo.Invoke, whose exceptions arrive wrapped, so the
                // inner message is printed; the loop then goes on, so one failing line does not
                // end the run.
                Console.WriteLine("error: " + (e.InnerException ?? e).Message);
            }
        }
    }

    /// <summary>A new run of the game: the scripts' static fields start at their defaults, as in a new process, and scene 0 opens.</summary>
    public static void Start(string dataPath = null)
    {
        Engine.Reset();
        // Every writable static field of every type in the scripts' assembly, public or private,
        // goes to its type's default (0, false or null); field initializers are not run again, and
        // constants and readonly fields keep their values.
        foreach (Type type in typeof(GameManager).Assembly.GetTypes())
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!field.IsLiteral && !field.IsInitOnly)
                    field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        if (dataPath != null) Application.persistentDataPath = dataPath;
        // These names let SceneManager.LoadScene("Game") resolve to index 1.
        Engine.RegisterScene(0, "Main", Scenes.BuildMain);
        Engine.RegisterScene(1, "Game", Scenes.BuildGame);
        // LoadScene only queues the scene; the frame below builds it at its end and gives its
        // objects Awake and OnEnable, while Start waits for the next frame.
        SceneManager.LoadScene(0);
        Engine.Frame();
    }

    public static void Wait(float seconds)
    {
        // Frames run until the elapsed time is within half a frame of the target, so float drift
        // cannot add a frame: with the default 1/30 s, wait 0.1 runs 3 frames and wait 0 runs
        // none.
        for (float t = 0; t < seconds - Time.deltaTime / 2; t += Time.deltaTime) Engine.Frame();
    }

    /// <summary>The object at a path such as "Girl/Pants3": its name, preceded by its parents' names.</summary>
    public static GameObject Find(string path)
    {
        string[] names = path.Split('/');
        // Names are matched from the last one up through the parents, so a path may start anywhere
        // in the chain: "Pants3" alone gives the first Pants3 in creation order, inactive or not.
        foreach (GameObject go in Engine.Objects)
        {
            Transform t = go.transform;
            int i = names.Length - 1;
            while (i >= 0 && t != null && t.name == names[i])
            {
                t = t.parent;
                i--;
            }
            if (i < 0) return go;
        }
        throw new ArgumentException("no object " + path);
    }

    public static T Get<T>(string path)
    {
        return Find(path).GetComponent<T>();
    }

    /// <summary>One tap; each but wait and show takes one frame, as a tap on a device does.</summary>
    public static void Run(string line)
    {
        // The verb is the first word; rest keeps any further spaces, so typed text can contain
        // them.
        string[] words = line.Trim().Split(' ', 2);
        string rest = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "tap":
                string[] tap = rest.Split(' ', 3);
                Tap(Find(tap[0]), tap[1], tap.Length > 2 ? tap[2] : null);
                break;
            case "click":
                Get<Button>(rest).onClick.Invoke();
                break;
            case "type":
                string[] typed = rest.Split(' ', 2);
                Get<Text>(typed[0]).text = typed.Length > 1 ? typed[1] : "";
                break;
            case "drag":
                string[] drag = rest.Split(' ');
                Drag(Find(drag[0]), float.Parse(drag[1], CultureInfo.InvariantCulture));
                break;
            case "wait":
                Wait(float.Parse(rest, CultureInfo.InvariantCulture));
                // Wait runs its own frames, so it returns here instead of adding one.
                return;
            case "show":
                if (rest == "")
                    foreach (GameObject go in Engine.Objects.ToArray())
                    {
                        if (go.transform.parent == null) Show(go);
                    }
                else Show(Find(rest));
                return;
            case "":
                return;
            default:
                throw new ArgumentException("unknown tap " + words[0]);
        }
        Engine.Frame();
    }

    static void Tap(GameObject target, string method, string arg)
    {
        // GetComponents lists Transform first, then components in the order added; only the first
        // with a public instance method of that name is called.
        foreach (Component c in target.GetComponents<Component>())
        {
            MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance);
            if (m == null) continue;
            ParameterInfo[] p = m.GetParameters();
            object[] values = new object[p.Length];
            // A single int parameter gets the argument parsed, 0 when none is given; any other
            // single parameter gets the raw string or null.
            if (p.Length == 1)
                values[0] = p[0].ParameterType == typeof(int) ? int.Parse(arg ?? "0") : (object)arg;
            m.Invoke(c, values);
            return;
        }
        throw new ArgumentException(target.name + " has no " + method);
    }

    static void Drag(GameObject target, float dx)
    {
        // Begin, drag and end all get the same empty event data; only Input.mousePosition moves,
        // from the object's position to dx to its right, between begin and drag.
        PointerEventData data = new PointerEventData();
        Vector3 from = target.transform.position;
        Input.mousePosition = from;
        target.GetComponent<IBeginDragHandler>().OnBeginDrag(data);
        Input.mousePosition = new Vector3(from.x + dx, from.y, from.z);
        target.GetComponent<IDragHandler>().OnDrag(data);
        target.GetComponent<IEndDragHandler>().OnEndDrag(data);
    }

    static void Show(GameObject go)
    {
        // An inactive object hides its whole subtree.
        if (!go.activeInHierarchy) return;
        string path = go.name;
        for (Transform t = go.transform.parent; t != null; t = t.parent) path = t.name + "/" + path;
        Image image = go.GetComponent<Image>();
        SpriteRenderer sr = go.GetComponent<SpriteRenderer>();
        Text text = go.GetComponent<Text>();
        Canvas canvas = go.GetComponent<Canvas>();
        Transform tr = go.transform;
        if (image != null) path += " tint " + Colour(image.color) + (image.sprite != null ? " sprite " + image.sprite.rect.width + "x" + image.sprite.rect.height : "");
        if (sr != null) path += " tint " + Colour(sr.color) + " layer " + sr.sortingLayerName;
        if (text != null) path += " text \"" + text.text + "\"";
        if (canvas != null) path += " " + canvas.renderMode;
        if (tr.localScale.x != 1 || tr.localScale.y != 1) path += " scale " + tr.localScale.x.ToString(CultureInfo.InvariantCulture);
        // The 0.# format keeps at most one decimal and drops a trailing .0, so 90 prints as 90 and
        // 12.345 as 12.3.
        if (tr.eulerAngles.x != 0 || tr.eulerAngles.y != 0 || tr.eulerAngles.z != 0)
            path += string.Format(CultureInfo.InvariantCulture, " rotation {0:0.#},{1:0.#},{2:0.#}", tr.eulerAngles.x, tr.eulerAngles.y, tr.eulerAngles.z);
        Console.WriteLine(path);
        for (int i = 0; i < tr.childCount; i++) Show(tr.GetChild(i).gameObject);
    }

    public static string Colour(Color32 c)
    {
        // Each byte channel is zero-padded to three digits and alpha is left out, so red (255, 0,
        // 0) gives "255000000".
        return c.r.ToString("000") + c.g.ToString("000") + c.b.ToString("000");
    }
}
