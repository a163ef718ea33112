/*
 * Main runs Start once and then feeds each input line to Run until input ends or a quit is
 * requested. Run chooses an action from the first word and then runs one frame through
 * Engine.Step. Commands with the wrong number of words, unknown names and show print text instead,
 * and they add no frame. Show only reads state: the active UI under the Canvas, the player and the
 * tagged level objects.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: plays the engine's part. It builds the scenes, loads MainMenu and runs the commands
/// read from standard input, one a line, each followed by its frames.
/// </summary>
public static class Game
{
    public static void Main()
    {
        Start();
        string line;
        // ReadLine returns null at the end of input, which ends the loop just as a quit request
        // does.
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
            Run(line);
    }

    public static void Start()
    {
        Engine.Reset();
        // Register fills Engine.Scenes, which the load command checks, so it must run before any
        // scene is loaded.
        Scenes.Register();
        SceneManager.LoadScene("MainMenu");
        Engine.Step();
    }

    public static void Run(string line)
    {
        // Empty entries are dropped, so extra spaces make no empty words and a blank line returns
        // without a frame.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        switch (words[0])
        {
            // Only the two-word form matches; "load" with any other word count falls to the
            // default case.
            case "load" when words.Length == 2:
                if (!Engine.Scenes.ContainsKey(words[1]))
                {
                    Console.WriteLine("unknown scene: " + words[1]);
                    return;
                }
                SceneManager.LoadScene(words[1]);
                break;
            case "wait":
                // A missing or non-numeric count means one frame. The loop steps frames-1 times
                // because the Step at the end adds the last one: "wait 3" runs two frames here
                // plus one, three in all, and "wait 0" still runs one.
                int frames = words.Length > 1 && int.TryParse(words[1], out int n) ? n : 1;
                for (int i = 1; i < frames; i++)
                    Engine.Step();
                break;
            case "down":
            case "up":
                // The loop walks a copy, so objects that handlers add or remove leave the walk
                // unchanged.
                foreach (GameObject o in Engine.Objects.ToArray())
                {
                    // Inactive objects and those without an OnPointerDownScript are skipped; each
                    // other one gets a fresh PointerEventData.
                    OnPointerDownScript touch = o.activeInHierarchy ? o.GetComponent<OnPointerDownScript>() : null;
                    if (touch == null)
                        continue;
                    if (words[0] == "down")
                        touch.OnPointerDown(new PointerEventData());
                    else
                        touch.OnPointerUp(new PointerEventData());
                }
                break;
            case "back":
                Engine.Press(KeyCode.Escape);
                break;
            case "click" when words.Length == 3:
                GameObject target = GameObject.Find(words[1]);
                if (target == null)
                {
                    Console.WriteLine("no object named " + words[1]);
                    return;
                }
                target.SendMessage(words[2]);
                break;
            case "open" when words.Length == 2:
            case "close" when words.Length == 2:
                // Unlike click, this searches the engine's full object list, which also holds
                // inactive objects, so a hidden panel can be opened; with duplicate names the
                // first match is used.
                GameObject panel = Engine.Objects.Find(o => o.name == words[1]);
                if (panel == null)
                {
                    Console.WriteLine("no object named " + words[1]);
                    return;
                }
                panel.SetActive(words[0] == "open");
                break;
            case "focus" when words.Length == 2 && (words[1] == "on" || words[1] == "off"):
                Engine.Broadcast("OnApplicationFocus", words[1] == "on");
                break;
            // Show returns before the Step, so looking at the screen never advances time.
            case "show":
                Show();
                return;
            default:
                Console.WriteLine("unknown command: " + line);
                return;
        }
        Engine.Step();
    }

    // What the screen shows: the active panels, buttons and texts, where the player is, and the
    // active platforms, obstacles and coins.
    static void Show()
    {
        foreach (GameObject o in Engine.Objects)
        {
            Transform root = o.transform;
            while (root.parent != null)
                root = root.parent;
            // Roots themselves, objects whose root is not named Canvas, and inactive objects are
            // skipped.
            if (root == o.transform || root.gameObject.name != "Canvas" || !o.activeInHierarchy)
                continue;
            Text text = o.GetComponent<Text>();
            Console.WriteLine(text == null ? o.name : o.name + ": " + text.text);
        }
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
            Console.WriteLine("player: " + player.transform.position);
        foreach (string tag in new[] { "Platform", "Obstacle", "Collectable" })
            foreach (GameObject o in GameObject.FindGameObjectsWithTag(tag))
                Console.WriteLine(tag.ToLowerInvariant() + " " + o.name + ": " + o.transform.position);
    }
}
