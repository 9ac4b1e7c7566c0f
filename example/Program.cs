/*
 * Reads commands from standard input until input ends or "quit" arrives, then lets every behaviour
 * see OnApplicationQuit. Start hooks Scenes.Build to sceneLoaded before the first load, so each
 * scene is built in code as it loads. Run turns a command into Input values, a direct call on a
 * named object's pointer handler, or a SendMessageUpwards. It then steps two frames. The static
 * Input fields are state shared with the scripts: Run sets them for the first of those frames and
 * clears them before the second.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the host's part of Unity: loads Splash, runs frames of a fixed step and passes the
/// player's typed commands on, one command a line and two frames after each.
/// </summary>
public static class Program
{
    /// <summary>
    /// Thirty frames a second. Every command costs two of these steps, and "wait" adds one step for
    /// each FrameTime in its seconds.
    /// </summary>
    public const float FrameTime = 1f / 30f;

    public static void Main()
    {
        Start();
        string line;
        // The loop ends at end of input (ReadLine gives null) or when Run returns false for
        // "quit"; both paths reach Quit.
        while ((line = Console.ReadLine()) != null && Run(line))
        {
        }
        Engine.Quit();
    }

    public static void Start()
    {
        // The handler is added before the first LoadScene so Splash gets built. LoadScene only
        // queues the scene, and the Step below loads it at the end of that frame. Splash's Start
        // methods therefore run on the first frame of the first command.
        SceneManager.sceneLoaded += Scenes.Build;
        SceneManager.LoadScene("Splash");
        Engine.Step(FrameTime);
    }

    // Runs one command; false for quit.
    public static bool Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Every word after the command is parsed as a float, and a word that is not a number
        // becomes 0, so numbers[i] belongs to words[i + 1]. Example: "drag Magnifier 540 300 540
        // 1500" gives numbers = [0, 540, 300, 540, 1500]; numbers[1..2] is the press point and
        // numbers[3..4] the release point.
        float[] numbers = words.Skip(1).Select(word => float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out float number) ? number : 0f).ToArray();
        switch (words.Length == 0 ? "" : words[0])
        {
            case "":
                break;
            case "quit":
                return false;
            case "wait":
                // Counts in float steps from 0. "wait 0.05" steps at 0 and 0.033, so it runs two
                // frames. A missing or non-numeric value gives no frames here.
                for (float time = 0f; time < numbers[0]; time += FrameTime)
                {
                    Engine.Step(FrameTime);
                }
                break;
            case "look":
                Look();
                break;
            case "shake":
                // Lasts one frame only: the acceleration is zeroed again before the second step.
                Input.acceleration = new Vector3(0f, -3f, 0f);
                break;
            case "mouse":
                // "mouse down 100 200" sets both flags. Any other word, such as "move", keeps the
                // button held without a fresh press. "up" clears both flags.
                Input.mousePosition = new Vector3(numbers[1], numbers[2], 0f);
                Input.mouseButtonDown = words[1] == "down";
                Input.mouseButton = words[1] != "up";
                break;
            case "click":
                // Calls the first click handler on the object directly, with no raycast. A missing
                // object or handler is skipped; Find has already printed why.
                Find(words[1])?.GetComponent<IPointerClickHandler>()?.OnPointerClick(new PointerEventData());
                break;
            case "drag":
                Input.mousePosition = new Vector3(numbers[3], numbers[4], 0f);
                // Input.mousePosition is moved to the release point too, so scripts that read
                // Input during OnDrag or the next Update see the same point as the event.
                Find(words[1])?.GetComponent<IDragHandler>()?.OnDrag(new PointerEventData { pressPosition = new Vector2(numbers[1], numbers[2]), position = new Vector2(numbers[3], numbers[4]) });
                break;
            default:
                // Any other first word is an object name. For example, "Lid ToggleObject" sends
                // "ToggleObject" upwards from Lid, and a third word becomes the argument via
                // Value. With no second word, an empty method name is sent.
                Find(words[0])?.SendMessageUpwards(words.Length > 1 ? words[1] : "", words.Length > 2 ? Value(words[2]) : null);
                break;
        }
        Engine.Step(FrameTime);
        // One more frame, with the mouse released and no shake, as Unity runs before a finger can move
        // again: a scene that the command loaded runs its Start and first Update, and a screen
        // switched with no wait switches.
        Input.mouseButtonDown = false;
        Input.mouseButton = false;
        Input.acceleration = new Vector3(0f, 0f, 0f);
        Engine.Step(FrameTime);
        return true;
    }

    private static object Value(string word)
    {
        // An integer is tried before a float, so "2" reaches the method as an int, "1.5" as a
        // float and "CAT" as a string.
        if (int.TryParse(word, NumberStyles.Integer, CultureInfo.InvariantCulture, out int integer))
        {
            return integer;
        }
        if (float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out float number))
        {
            return number;
        }
        return word;
    }

    private static GameObject Find(string name)
    {
        // Takes the first Transform with that exact name, in whatever order FindObjectsOfType
        // returns them.
        Transform found = UnityEngine.Object.FindObjectsOfType<Transform>().FirstOrDefault(transform => transform.name == name);
        if (found == null)
        {
            Console.WriteLine("No active object named " + name);
            return null;
        }
        return found.gameObject;
    }

    private static void Look()
    {
        Console.WriteLine("Scene: " + SceneManager.GetActiveScene().name);
        foreach (Transform transform in UnityEngine.Object.FindObjectsOfType<Transform>())
        {
            Text text = transform.GetComponent<Text>();
            Toggle toggle = transform.GetComponent<Toggle>();
            Image image = transform.GetComponent<Image>();
            // One line per object: its name, then any Text in quotes with newlines flattened, a
            // Toggle as [on] or [off], and an Image's alpha to two places, such as "  Logo alpha
            // 0.40".
            Console.WriteLine("  " + transform.name + (text != null ? " \"" + text.text.Replace("\n", " ") + "\"" : "") + (toggle != null ? (toggle.isOn ? " [on]" : " [off]") : "")
                + (image != null ? " alpha " + image.color.a.ToString("0.00", CultureInfo.InvariantCulture) : ""));
        }
    }
}
