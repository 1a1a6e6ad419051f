/*
 * Drives the game's scripts from text commands until input ends or a script calls
 * Application.Quit. Main passes each non-empty line, split into words, to Run. Run either acts on
 * the engine directly (frames, keys, triggers, prefs, component members) or calls a public method,
 * found by reflection, on the first component whose type name matches. A failing command is
 * printed and the loop goes on, and one 1/60 s frame follows every such line. After each frame,
 * RunFrame turns a scene request left in Application into a Scenes.Load, or refuses it.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part: starts at scene 0, reads one command a line from standard input, runs a
/// frame after each and loads the scene that a script asks for.
/// </summary>
public static class Program
{
    /// <summary>
    /// Length of one simulated frame in seconds: every command line advances time by one, and wait
    /// counts in them.
    /// </summary>
    private const float frame = 1f / 60f;

    public static void Main()
    {
        // Sets the invariant culture as the default, so numbers parsed from commands and printed
        // back use '.' as the decimal separator whatever the machine's locale.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        Scenes.Load(0);
        string line;
        // hasQuit is tested before ReadLine, so no further line is read once a script has quit.
        while (!Application.hasQuit && (line = Console.ReadLine()) != null)
        {
            // Empty entries are dropped, so doubled spaces don't make empty words; a blank line
            // gives no words and is skipped without running a frame.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            try
            {
                Run(words);
            }
            catch (Exception e)
            {
                // A method called through reflection has its own exception wrapped, so the inner
                // one is printed when present, to show the script's message rather than the
                // wrapper's.
                Console.WriteLine("can't take \"" + line + "\": " + (e.InnerException ?? e).Message);
            }
            // The frame runs even after a failed command, so every non-empty line advances time by
            // exactly one frame.
            RunFrame(frame);
        }
    }

    private static void Run(string[] words)
    {
        switch (words[0])
        {
            case "wait":
                // Counts frames from one frame up while the total is below the asked time, and
                // Main adds one more. "wait 0.1" thus gives about six frames of 1/60 s, give or
                // take float rounding. "wait 0" or a negative time gives only Main's frame. The
                // time is parsed again on each pass.
                for (float t = frame; t < float.Parse(words[1]); t += frame)
                {
                    RunFrame(frame);
                }
                break;
            case "key":
                // The generic Enum.Parse is case-sensitive, so "key J" works and "key j" throws.
                // Engine clears the key after the frame Main runs next.
                Engine.PressKey(Enum.Parse<KeyCode>(words[1]));
                break;
            case "set":
                // "set Type.member value": a field is looked up first and wins over a property of
                // the same name. Convert.ChangeType turns the text into the member's type, e.g.
                // "set Slider.value 0.5".
                string[] member = words[1].Split('.');
                Component component = Find(member[0]);
                FieldInfo field = component.GetType().GetField(member[1]);
                PropertyInfo property = component.GetType().GetProperty(member[1]);
                Type type = field != null ? field.FieldType : property.PropertyType;
                object value = Convert.ChangeType(words[2], type);
                if (field != null)
                {
                    field.SetValue(component, value);
                }
                else
                {
                    property.SetValue(component, value);
                }
                break;
            case "trigger":
                // Sends OnTriggerEnter with a fresh Collider to every MonoBehaviour on the object
                // holding the first component of that type.
                Engine.Trigger(Find(words[1]).gameObject, new Collider());
                break;
            case "pref":
                // With a value the int is stored first; the current value is printed either way, 0
                // for a key never set.
                if (words.Length > 2)
                {
                    PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
                }
                Console.WriteLine(words[1] + " = " + PlayerPrefs.GetInt(words[1]));
                break;
            case "show":
                Show();
                break;
            default:
                // Any other first word must be "Type.Method". The following words are converted
                // one per parameter in order, so "selectionLevel.levelpannel 3" calls
                // levelpannel(3); extra words are ignored and too few throw.
                string[] call = words[0].Split('.');
                if (call.Length != 2)
                {
                    throw new ArgumentException("no such command");
                }
                Component script = Find(call[0]);
                MethodInfo method = script.GetType().GetMethod(call[1]);
                if (method == null)
                {
                    throw new ArgumentException(call[0] + " has no public method " + call[1]);
                }
                method.Invoke(script, method.GetParameters().Select((p, i) => Convert.ChangeType(words[i + 1], p.ParameterType)).ToArray());
                break;
        }
    }

    private static Component Find(string type)
    {
        // Objects are searched in creation order and components in the order added, so the first
        // match wins; the short type name must match exactly.
        Component found = Engine.objects.SelectMany(o => o.GetComponents()).FirstOrDefault(c => c.GetType().Name == type);
        if (found == null)
        {
            throw new ArgumentException("no " + type + " in this scene");
        }
        return found;
    }

    /// <summary>
    /// Runs a frame, then loads the scene asked for; one that the build settings lack is reported
    /// and the current scene stays.
    /// </summary>
    private static void RunFrame(float seconds)
    {
        Engine.RunFrame(seconds);
        // LoadLevel by name leaves index -1 with a name, which is looked up in Scenes.names; by
        // index it leaves a null name. A click asking for scene 9 finds only indices 0 to 8, so it
        // is refused. Application is then reset to the held scene, so the request isn't retried
        // next frame.
        if (Application.isLoadingLevel)
        {
            int index = Application.loadedLevelName != null ? Array.IndexOf(Scenes.names, Application.loadedLevelName) : Application.loadedLevel;
            if (index >= 0 && index < Scenes.names.Length)
            {
                Scenes.Load(index);
            }
            else
            {
                Console.WriteLine("Scene " + (Application.loadedLevelName ?? index.ToString()) + " couldn't be loaded: it is not in the build settings");
                Application.loadedLevel = Scenes.current;
                Application.loadedLevelName = Scenes.names[Scenes.current];
                Application.isLoadingLevel = false;
            }
        }
    }

    private static void Show()
    {
        // Prints one line for the scene, then one line per object in creation order, hidden ones
        // included, with the state of whichever of these components it carries.
        Console.WriteLine("Scene " + Application.loadedLevel + " \"" + Application.loadedLevelName + "\", time " + Time.time.ToString("F2"));
        foreach (GameObject shown in Engine.objects)
        {
            string line = (shown.activeSelf ? "  shown  " : "  hidden ") + shown.name;
            Text text = shown.GetComponent<Text>();
            Slider slider = shown.GetComponent<Slider>();
            Animator animator = shown.GetComponent<Animator>();
            Animation animation = shown.GetComponent<Animation>();
            WeaponBehavior weapon = shown.GetComponent<WeaponBehavior>();
            if (text != null)
            {
                line += " text \"" + text.text + "\"";
            }
            if (slider != null)
            {
                line += " slider " + slider.value + " in " + slider.minValue + ".." + slider.maxValue;
            }
            if (animator != null)
            {
                line += animator.enabled ? " animating" : " not animating";
            }
            if (animation != null)
            {
                line += " playing \"" + animation.playing + "\" at " + shown.transform.position + " turned " + shown.transform.localEulerAngles;
            }
            if (weapon != null)
            {
                line += " zoomFOV " + weapon.zoomFOV;
            }
            Console.WriteLine(line);
        }
    }
}
