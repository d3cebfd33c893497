// The engine's part, on a console: loads each scene as its scene file would build it, sends the
// scripts their messages, and turns each typed line into what a player does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Builds each scene in code, maps a typed first word to the object that must be active and the
/// action to run, and calls script methods by reflection. Step runs a matching line, then any load
/// the scripts asked SceneManager for, and then prints the state.
/// </summary>
public class Engine
{
    public int scene;
    List<GameObject> objects;
    /// <summary>
    /// Key is the first word; the entry holds the object that must be active, the exact word count
    /// including the key, and the action, which receives all words.
    /// </summary>
    Dictionary<string, (GameObject button, int words, Action<string[]> press)> lines;
    public ClickerSystem clicker;
    /// <summary>
    /// Set only by BuildLocation; back in the menu they keep the last location's objects.
    /// </summary>
    public GameObject guy;

    public static void Main()
    {
        new Engine().Run(Console.In);
    }

    public void Run(TextReader input)
    {
        LoadScene(0);
        string line;
        // Application.quitting is static, so once a script quits, this and every later Run stop
        // reading before the next line.
        while (!Application.quitting && (line = input.ReadLine()) != null)
        {
            Step(line);
        }
    }

    public void Step(string line)
    {
        // Empty entries are dropped, so repeated spaces do not add words: "move  -1 1" still has
        // 3.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || !lines.TryGetValue(words[0], out var found) || found.words != words.Length)
        {
            Console.WriteLine("unknown line: " + line);
        }
        else if (!found.button.activeSelf)
        {
            Console.WriteLine(found.button.name + " isn't shown");
        }
        else
        {
            found.press(words);
        }
        // Scripts only record a scene index; the load happens here, after the action has finished
        // in the old scene.
        if (SceneManager.sceneToLoad >= 0)
        {
            LoadScene(SceneManager.sceneToLoad);
        }
        Show();
    }

    void LoadScene(int index)
    {
        scene = index;
        SceneManager.sceneToLoad = -1;
        // The old scene's objects are only dropped from the list, which is enough for Send to stop
        // reaching them.
        objects = new();
        lines = new();
        if (index == 0)
        {
            BuildMenu();
        }
        else
        {
            BuildLocation();
        }
        Send("Start");
    }

    GameObject Add(string name, bool active = true)
    {
        GameObject created = new GameObject(name);
        created.SetActive(active);
        objects.Add(created);
        return created;
    }

    void BuildMenu()
    {
        GameObject canvas = Add("Menu");
        Menu menu = canvas.AddComponent<Menu>();
        Exit exit = canvas.AddComponent<Exit>();
        Sound sound = canvas.AddComponent<Sound>();
        sound.myFx = canvas.AddComponent<AudioSource>();
        sound.hoverFx = new AudioClip { name = "hover" };
        sound.clickFx = new AudioClip { name = "click" };
        lines["play"] = (canvas, 1, words => { sound.ClickSound(); menu.Play(); });
        lines["quit"] = (canvas, 1, words => { sound.ClickSound(); exit.Quit(); });
        lines["hover"] = (canvas, 1, words => sound.HoverSound());
    }

    void BuildLocation()
    {
        clicker = Add("ClickerSystem").AddComponent<ClickerSystem>();
        clicker.scoreText = new TMP_Text();
        clicker.upgradeInfoText = new TMP_Text();
        clicker.upgradeInfoText2 = new TMP_Text();
        clicker.upgradeInfoText3 = new TMP_Text { text = "next location" };
        clicker.clickValue = 1;
        clicker.upgradeCost = 10;
        clicker.upgradeCost2 = 10;
        clicker.upgradeCost3 = 20;
        clicker.upgradeValue = 1;
        clicker.upgradeValue2 = 2;
        guy = Add("PizzaGuy");
        guy.AddComponent<SpriteRenderer>();
        guy.AddComponent<Animator>();
        guy.AddComponent<PizzaGuyController>();
        PizzaGuy_Interactive zone = guy.AddComponent<PizzaGuy_Interactive>();
        // The assignment stores the new inactive object in the zone and also makes it the line's
        // button, so these lines are refused until the zone activates it.
        lines["click"] = (zone.Pizza = Add("Pizza", false), 1, words => clicker.Clicked());
        lines["up1"] = (zone.Upgrade = Add("Upgrade", false), 1, words => clicker.UpgradeClick());
        lines["up2"] = (zone.Upgrade2 = Add("Upgrade2", false), 1, words => clicker.UpgradeClick2());
        lines["up3"] = (zone.Upgrade3 = Add("Upgrade3", false), 1, words => clicker.UpgradeClick3());
        // enter and leave call the trigger handlers directly with a Collider2D tagged with the
        // second word, e.g. "enter Trigger1".
        lines["enter"] = (guy, 2, words => zone.OnTriggerEnter2D(new Collider2D { tag = words[1] }));
        lines["leave"] = (guy, 2, words => zone.OnTriggerExit2D(new Collider2D { tag = words[1] }));
        lines["move"] = (guy, 3, Move);
        Menu back = Add("MenuButton").AddComponent<Menu>();
        lines["menu"] = (back.gameObject, 1, words => back.OmMenu());
    }

    void Move(string[] words)
    {
        // A word that fails to parse leaves 0, so it counts as no input on that axis.
        float.TryParse(words[1], out float h);
        float.TryParse(words[2], out float v);
        Input.axes["Horizontal"] = h;
        Input.axes["Vertical"] = v;
        // Each move line is one frame: Update is sent once, and no other line sends it.
        Send("Update");
    }

    void Send(string message)
    {
        foreach (Component script in objects.Where(o => o.activeSelf).SelectMany(o => o.components))
        {
            // Finds an instance method, public or not, named after the message and calls it
            // without arguments; components without one are skipped.
            script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
        }
    }

    public IEnumerable<GameObject> Shown()
    {
        PizzaGuy_Interactive zone = guy.GetComponent<PizzaGuy_Interactive>();
        return new[] { zone.Pizza, zone.Upgrade, zone.Upgrade2, zone.Upgrade3 }.Where(o => o.activeSelf);
    }

    void Show()
    {
        Console.WriteLine("scene " + scene);
        if (scene > 0)
        {
            Vector3 at = guy.transform.position;
            Console.WriteLine($"{clicker.scoreText.text} | up1 {clicker.upgradeInfoText.text} | up2 {clicker.upgradeInfoText2.text} | up3 {clicker.upgradeInfoText3.text}");
            Console.WriteLine("shown: " + string.Join(" ", Shown().Select(o => o.name)));
            Console.WriteLine($"guy at ({at.x:0.##}, {at.y:0.##}), flipX {guy.GetComponent<SpriteRenderer>().flipX}, Run {guy.GetComponent<Animator>().GetBool("Run")}");
        }
    }
}
