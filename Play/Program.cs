// Play: the example that does the Unity player's part. It registers a loader for each level, starts
// the game at 0_MainMenu and runs typed commands, one a line, until its input ends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main()
    {
        // An invariant culture makes float.Parse read "0.5" and Describe print numbers with a dot
        // on any machine.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // The loaders must exist before the first level command, or LoadLevel refuses the name.
        Levels.Register();
        Run("level 0_MainMenu");
        string line;
        // Commands are read until input ends, when ReadLine returns null.
        while ((line = Console.ReadLine()) != null)
            Run(line);
    }

    static void Run(string line)
    {
        // Each command is chosen by its first word and its word count; a wrong count falls through
        // to "unknown command".
        string[] w = Words(line);
        if (w.Length == 0)
            return;
        if (w[0] == "level" && w.Length == 2)
        {
            // The level switches at the end of a frame; the next is its first, where it starts.
            Application.LoadLevel(w[1]);
            SceneManager.RunFrame();
            SceneManager.RunFrame();
        }
        else if (w[0] == "tap" && (w.Length == 3 || w.Length == 4))
            Tap(w[1], w[2], w.Length == 4 ? int.Parse(w[3]) : (int?)null);
        else if (w[0] == "drag" && w.Length == 3)
            Drag(w[1], w[2]);
        else if (w[0] == "move" && w.Length == 3)
        {
            // The first object takes the second's world position, and then one frame runs so the
            // trigger step sees the new overlap.
            GameObject.Find(w[1]).transform.position = GameObject.Find(w[2]).transform.position;
            SceneManager.RunFrame();
        }
        else if (w[0] == "wait" && w.Length == 2)
            for (int i = (int)Math.Round(float.Parse(w[1]) / Time.deltaTime); i > 0; i--)
                SceneManager.RunFrame();
        else if (w[0] == "show" && w.Length == 2)
            foreach (GameObject go in SceneManager.objects.Where(o => o.name == w[1]).ToList())
                Console.WriteLine(Describe(go));
        else if (w[0] == "add" && w.Length >= 3)
            Add(w[1], w[2], w.Skip(3));
        else if (w[0] == "prefs")
            Console.WriteLine("Levels " + PlayerPrefs.GetInt("Levels"));
        else
            Console.WriteLine("unknown command: " + line);
    }

    /// <summary>
    /// Words split at spaces; a name with spaces stands in double quotes.
    /// </summary>
    static string[] Words(string line)
    {
        List<string> words = new List<string>();
        for (int i = 0; i < line.Length;)
        {
            if (line[i] == ' ')
                i++;
            else if (line[i] == '"')
            {
                // A quoted word runs to the next double quote. Without a closing quote it runs to
                // the end of the line, and i passes the length, which ends the loop.
                int end = line.IndexOf('"', i + 1);
                end = end < 0 ? line.Length : end;
                // Example: tap "back button 1" x gives tap, back button 1 and x; a pair of quotes
                // with nothing between them gives an empty word.
                words.Add(line.Substring(i + 1, end - i - 1));
                i = end + 1;
            }
            else
            {
                int end = line.IndexOf(' ', i);
                end = end < 0 ? line.Length : end;
                words.Add(line.Substring(i, end - i));
                // i stops on the space, and the next pass skips it.
                i = end;
            }
        }
        return words.ToArray();
    }

    /// <summary>
    /// As a tk2d button would: an enabled button sends its message to the level's controller.
    /// </summary>
    static void Tap(string buttonName, string message, int? value)
    {
        // Only the button's existence and enabled state are checked; the message itself goes to
        // the level's controller.
        GameObject button = GameObject.Find(buttonName);
        if (button == null)
            Console.WriteLine(buttonName + " is not found");
        else if (!button.GetComponent<tk2dButton>().enabled)
            Console.WriteLine(buttonName + " is disabled");
        else if (value.HasValue)
            Levels.controller.SendMessage(message, value.Value);
        else
            Levels.controller.SendMessage(message);
    }

    /// <summary>
    /// Presses the mouse on the part, moves it to the target, lets go and runs a frame.
    /// </summary>
    static void Drag(string partName, string targetName)
    {
        GameObject part = GameObject.Find(partName);
        GameObject target = GameObject.Find(targetName);
        if (part == null || target == null)
            Console.WriteLine(partName + " or " + targetName + " is not found");
        else if (part.GetComponent<Drag>() == null)
            Console.WriteLine(partName + " can't be dragged");
        else
        {
            // With the camera at (0, 0, -10), a part at world x = 0 maps to half the screen width.
            // The mouse is placed on the part for the press, then on the target before the drag,
            // so the part sees the target's point.
            Input.mousePosition = Camera.main.WorldToScreenPoint(part.transform.position);
            part.SendMessage("OnMouseDown");
            Input.mousePosition = Camera.main.WorldToScreenPoint(target.transform.position);
            part.SendMessage("OnMouseDrag");
            part.SendMessage("OnMouseUp");
        }
        // A frame runs even when the drag is refused.
        SceneManager.RunFrame();
    }

    static string Describe(GameObject go)
    {
        // Only the first component of each kind is reported. The renderer can be the same
        // SpriteRenderer, and a "-" means the object has no component of that kind.
        Component[] parts = go.GetComponents<Component>();
        SpriteRenderer sprite = parts.OfType<SpriteRenderer>().FirstOrDefault();
        Renderer renderer = parts.OfType<Renderer>().FirstOrDefault();
        tk2dButton button = parts.OfType<tk2dButton>().FirstOrDefault();
        Animator animator = parts.OfType<Animator>().FirstOrDefault();
        ParticleSystem particles = parts.OfType<ParticleSystem>().FirstOrDefault();
        Collider2D collider = parts.OfType<Collider2D>().FirstOrDefault();
        Transform t = go.transform;
        return go.name + ": active " + go.activeInHierarchy
            + ", position " + t.position + ", local " + t.localPosition + ", scale " + t.localScale
            + ", angle " + t.eulerAngles.z.ToString("0.##")
            + ", alpha " + (sprite == null ? "-" : sprite.color.a.ToString("0.###"))
            + ", order " + (renderer == null ? "-" : renderer.sortingOrder.ToString())
            + ", button " + (button == null ? "-" : On(button.enabled))
            + ", animator " + (animator == null ? "-" : On(animator.enabled))
            + ", particles " + (particles == null ? "-" : particles.isPlaying ? "playing" : "stopped")
            + ", collider " + (collider == null ? "-" : On(collider.enabled))
            + ", scripts " + string.Join(" ", parts.OfType<MonoBehaviour>().Select(s => s.GetType().Name));
    }

    static string On(bool on)
    {
        return on ? "on" : "off";
    }

    /// <summary>
    /// Attaches a component by its type name, with public fields set as an inspector would.
    /// </summary>
    static void Add(string objectName, string typeName, IEnumerable<string> fields)
    {
        // Type names are looked up in the assembly that holds Drag, first as given and then with
        // the "UnityEngine." prefix. Example: BoxCollider2D resolves to UnityEngine.BoxCollider2D.
        Assembly game = typeof(global::Drag).Assembly;
        Type type = game.GetType(typeName) ?? game.GetType("UnityEngine." + typeName);
        if (type == null)
        {
            Console.WriteLine("no component " + typeName);
            return;
        }
        Component c = GameObject.Find(objectName).AddComponent(type);
        foreach (string pair in fields)
        {
            // Each field is written as name=value and split at the first '=', so a value may
            // itself contain '='. Only public fields are found.
            string[] kv = pair.Split('=', 2);
            FieldInfo f = type.GetField(kv[0]);
            f.SetValue(c, Value(kv[1], f.FieldType));
        }
    }

    static object Value(string text, Type type)
    {
        if (type == typeof(Vector2))
        {
            // A Vector2 is written as x,y, so "1.5,-2" gives (1.5, -2).
            string[] xy = text.Split(',');
            return new Vector2(float.Parse(xy[0]), float.Parse(xy[1]));
        }
        // Enum values are given by member name, such as Top.
        if (type.IsEnum)
            return Enum.Parse(type, text);
        // Other field types are converted with the invariant culture, so "0.5" becomes the float
        // 0.5.
        return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }
}
