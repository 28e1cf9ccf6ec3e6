// The host: does the engine's part for the game's scripts. It builds the scenes, runs the frames at a
// fixed step and takes the player's presses as typed lines from standard input, one action a line.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static partial class Host
{
    public const float Step = 1 / 30f;

    static void Main()
    {
        Start("playerprefs.txt");
        Console.WriteLine(Screen());
        for (string line = Console.ReadLine(); line != null; line = Console.ReadLine())
        {
            if (line.Trim().Length > 0)
            {
                Console.WriteLine("> " + line.Trim());
                Do(line);
                Console.WriteLine(Screen());
            }
        }
    }

    /// <summary>Registers the scenes and loads Menu, with the saved preferences of that file (none when null).</summary>
    public static void Start(string prefsFile)
    {
        Engine.Reset(prefsFile);
        Register();
        Application.LoadLevel("Menu");
        Frame();
    }

    /// <summary>
    /// Runs one typed line: "wait N" runs N seconds of game time; "Type.Member [value]" calls that
    /// public method or sets that public field on the first active, enabled component of that type,
    /// then one frame runs.
    /// </summary>
    public static void Do(string line)
    {
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        string value = words.Length > 1 ? words[1].Trim() : null;
        if (words[0] == "wait")
        {
            if (!float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
            {
                Console.WriteLine("wait takes a number of seconds, not '" + value + "'");
                return;
            }
            for (int i = 0; i < Math.Round(seconds / Step); i++)
            {
                Frame();
            }
            return;
        }
        string[] names = words[0].Split('.');
        Type type = names.Length == 2 ? typeof(GameManager).Assembly.GetType(names[0]) : null;
        if (type == null || !typeof(Component).IsAssignableFrom(type))
        {
            Console.WriteLine("no script type " + names[0] + " in the game");
            return;
        }
        Component target = Find(type);
        if (target == null)
        {
            Console.WriteLine("no active, enabled " + names[0] + " in the scene");
            return;
        }
        MethodInfo method = type.GetMethod(names[1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        FieldInfo field = type.GetField(names[1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly);
        if (method == null && field == null)
        {
            Console.WriteLine(names[0] + " has no public method or field " + names[1]);
            return;
        }
        ParameterInfo[] parameters = method?.GetParameters();
        Type wanted = method == null ? field.FieldType : parameters.Length == 1 ? parameters[0].ParameterType : null;
        object argument = null;
        if (wanted == null ? value != null : !TryParse(value, wanted, out argument))
        {
            Console.WriteLine(words[0] + " takes " + (wanted == null ? "no value" : "one " + wanted.Name + " value") + ", not '" + value + "'");
            return;
        }
        try
        {
            if (method != null)
            {
                method.Invoke(target, wanted == null ? null : new[] { argument });
            }
            else
            {
                field.SetValue(target, argument);
            }
        }
        catch (TargetInvocationException e)
        {
            Console.Error.WriteLine(e.InnerException);
        }
        Frame();
    }

    /// <summary>The first active, enabled component of that type in the scene.</summary>
    public static Component Find(Type type)
    {
        return Engine.Objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<Component>())
            .FirstOrDefault(c => type.IsInstanceOfType(c) && (!(c is Behaviour behaviour) || behaviour.enabled));
    }

    public static T Find<T>() where T : Component
    {
        return (T)Find(typeof(T));
    }

    static bool TryParse(string text, Type type, out object value)
    {
        value = null;
        if (type == typeof(string))
        {
            value = text;
        }
        else if (type == typeof(int) && int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i))
        {
            value = i;
        }
        else if (type == typeof(float) && float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float f))
        {
            value = f;
        }
        else if (type == typeof(bool) && bool.TryParse(text, out bool b))
        {
            value = b;
        }
        return value != null;
    }

    /// <summary>One frame; after a scene load two more, so that the new scene and what its Start spawned have started.</summary>
    static void Frame()
    {
        for (int frames = 1; frames > 0; frames--)
        {
            if (Engine.Frame(Step))
            {
                frames = 3;
            }
        }
    }

    /// <summary>What the screen shows: the scene, the panels shown with what they hold, the player and what is in play.</summary>
    public static string Screen()
    {
        string screen = "[" + Application.loadedLevelName + (Application.loadedLevel > 0 ? ", level " + LevelSelection.Levelno : "") + "]";
        foreach (GameObject root in Roots.Where(r => r.activeSelf))
        {
            screen += "\n  " + Describe(root);
        }
        if (Application.loadedLevel == 0)
        {
            return screen + "\n  saved: Animal \"" + PlayerPrefs.GetString("Animal") + "\", GUN \"" + PlayerPrefs.GetString("GUN") + "\", G " + PlayerPrefs.GetInt("G")
                + "; hunt scene " + AnimalSelection.LoadScene + "; Forbidden " + MenuManager.Forbidden;
        }
        foreach (GameObject thing in Engine.Objects.Where(o => o.activeSelf && (o.name == "Player" || o.name == "Crow" || o.name.EndsWith("(Clone)"))))
        {
            screen += "\n  " + Describe(thing) + " at " + thing.transform.position;
        }
        return screen;
    }

    static string Describe(GameObject shown)
    {
        string text = shown.name;
        foreach (Component component in shown.GetComponents<Component>())
        {
            switch (component)
            {
                case Text label: text += " \"" + label.text + "\""; break;
                case TextMesh label: text += " \"" + label.text + "\""; break;
                case Image bar: text += " " + bar.fillAmount.ToString(CultureInfo.InvariantCulture); break;
                case Slider slider: text += " " + slider.value.ToString("0.#", CultureInfo.InvariantCulture); break;
                case Scrollbar scrollbar: text += " " + scrollbar.value.ToString("0.###", CultureInfo.InvariantCulture); break;
                case FPSPlayer player: text += ", hit points " + player.hitPoints.ToString("0.#", CultureInfo.InvariantCulture); break;
                case Animation animation when animation.playing != null && !Roots.Contains(shown): text += ", " + animation.playing; break;
                case AudioSource audio when !Roots.Contains(shown): text += ", sound " + (audio.clip == null ? "none" : audio.clip.name); break;
            }
        }
        if (Children.TryGetValue(shown, out var children))
        {
            text += ": " + string.Join(", ", children.Where(c => c.activeSelf).Select(Describe));
        }
        return text;
    }
}
