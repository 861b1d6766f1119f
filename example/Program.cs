// The start: does the engine's part of loading the scenes, which are not written, and of starting the scripts.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// key=value arguments are stored in player prefs; then a number clicks that level button, counted
    /// from 0, and a word calls that public method of MainMenu or gamesceneScript, as a wired button does.
    /// </summary>
    public static void Main(string[] args)
    {
        // Clears every live component and stored pref, so the key=value pairs must be stored after
        // this call or they would be wiped.
        Host.Reset();
        // "completedLevel=3" stores 3. A value that is not a number makes int.Parse throw, and
        // parts after a second '=' are ignored. This runs before SaveManger is added because its
        // Awake reads completedLevel at once.
        foreach (string[] pair in args.Where(a => a.Contains('=')).Select(a => a.Split('=')))
            PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));

        // AddComponent runs Awake at once, so each Instance is set in this order, before any Start
        // runs.
        new GameObject("SaveManger").AddComponent<SaveManger>();
        new GameObject("Manager").AddComponent<Manager>();
        new GameObject("AdManager").AddComponent<AdManager>();
        new GameObject("AdManager1").AddComponent<AdManager1>();
        new GameObject("AdManager2").AddComponent<AdManager2>();
        new GameObject("AdManager3").AddComponent<AdManager3>();
        new GameObject("Canvas").AddComponent<CanvasGroup>();

        MainMenu menu = new GameObject("MainMenu").AddComponent<MainMenu>();
        menu.levelPanel = new GameObject("levelPanel").transform;
        // Buttons 0–40 are parented in order, so enumerating levelPanel yields them in index
        // order.
        Button[] buttons = new Button[41];
        for (int i = 0; i < buttons.Length; i++)
        {
            GameObject level = new GameObject("level button " + i);
            buttons[i] = level.AddComponent<Button>();
            level.AddComponent<Image>();
            level.transform.SetParent(menu.levelPanel);
        }
        menu.Imagelevel2 = Panel("Imagelevel2", out menu.Image2Animator);

        MenuPanels panels = new GameObject("MenuPanels").AddComponent<MenuPanels>();
        panels.Imagelevel1 = Panel("clear panel 1", out panels.Image1Animator);
        panels.Imagelevel2 = Panel("clear panel 2", out panels.Image2Animator);
        panels.Imagelevel3 = Panel("clear panel 3", out panels.Image3Animator);
        gamesceneScript game = new GameObject("gamescene").AddComponent<gamesceneScript>();
        // Runs Start on each component in creation order, so the lines printed next show what
        // Start left.
        Host.StartAll();

        for (int i = 0; i < buttons.Length; i++)
            Console.WriteLine("button " + i + ": " + buttons[i].GetComponent<Image>().color
                + (buttons[i].interactable ? ", clickable" : ", locked"));

        // DeclaredOnly skips inherited members such as GetComponent, so only methods the script's
        // own class declares can match.
        const BindingFlags declared = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
        foreach (string arg in args.Where(a => !a.Contains('=')))
        {
            // A number outside 0–40 throws. A locked button is skipped, but currentLevel is still
            // printed.
            if (int.TryParse(arg, out int index))
            {
                if (buttons[index].interactable) buttons[index].onClick.Invoke();
                Console.WriteLine("currentLevel " + Manager.Instance.currentLevel);
                continue;
            }
            // menu is checked before game, so menu wins a name that both declare. Methods are
            // invoked with no arguments, so one that takes parameters throws.
            object target = new object[] { menu, game }.FirstOrDefault(o => o.GetType().GetMethod(arg, declared) != null);
            if (target == null) Console.WriteLine("unknown: " + arg);
            else target.GetType().GetMethod(arg, declared).Invoke(target, null);
        }
    }

    static GameObject Panel(string name, out Animator animator)
    {
        GameObject panel = new GameObject(name);
        animator = panel.AddComponent<Animator>();
        return panel;
    }
}
