/*
 * Builds a scene of seven named objects, wakes the sound, config and plus-button scripts, then
 * starts the menu, so their static instances are set before the menu's Start runs. Each console
 * line then drives one frame: it sets the pressed key, passes the line to the menu as a button
 * name, advances the clock, sends Update and prints the shown objects with the score text.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start, in the engine's place: builds the menu scene, then runs a frame per line typed.
/// </summary>
public static class Program
{
    static GameObject[] objects;
    public static MenuManager Menu;

    public static void Build()
    {
        // Split() breaks on whitespace into seven names, giving indexes 0 Menu through 6
        // PlusButtons, which the lines below rely on.
        objects = Array.ConvertAll("Menu CarSelection LevelSelection Settings Store ExitPage PlusButtons".Split(), n => new GameObject { name = n });
        // Only Menu starts active; the others keep activeSelf false.
        objects[0].SetActive(true);
        var sound = new SoundController { MenuSound = new AudioSource { name = "menu music" }, ButtonSound1 = new AudioSource { name = "button click" } };
        foreach (var script in new MonoBehaviour[] { sound, new gameConfigs(), new PlusButtonsAPIExample { PlusButtons = objects[6] } })
        {
            script.SendMessage("Awake");
        }
        Menu = new MenuManager { MenuObj = objects[0], MenuObj1 = objects[0], CarSelOBj = objects[1], LevelSelObj = objects[2], SettingsObj = objects[3],
            StoreObj = objects[4], ExitPageObj = objects[5], TotalScroreAvailable = new UnityEngine.UI.Text() };
        Menu.SendMessage("Start");
    }

    public static string Shown() =>
        "shown: " + string.Join(" ", objects.Where(o => o.activeSelf).Select(o => o.name)) + " | score: " + Menu.TotalScroreAvailable.text;

    public static string Frame(string line)
    {
        // Any line but "Escape" clears the key, so a press lasts a single frame.
        Input.pressed = line == "Escape" ? KeyCode.Escape : null;
        Menu.MenuButtonActions(line);
        // Advancing by 0.5 before Update runs every Invoke whose delay is at most 0.5 in this
        // frame.
        Time.Advance(0.5f);
        Menu.SendMessage("Update");
        return Shown();
    }

    static void Main()
    {
        Build();
        // The loop starts with an empty line, so one frame runs before any input. It stops when
        // ReadLine returns null at the end of input.
        for (var line = ""; line != null; line = Console.ReadLine())
        {
            Console.WriteLine(Frame(line));
        }
    }
}
