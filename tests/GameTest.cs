using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the example's scene through the example's own commands, on fresh in-memory PlayerPrefs;
/// what the game prints (sounds, links) is kept in <see cref="heard"/>.
/// </summary>
public abstract class GameTest
{
    protected Scene scene;
    protected readonly StringWriter heard = new StringWriter();

    protected GameTest()
    {
        Console.SetOut(heard);
        Engine.UsePrefs(null);
        scene = Scene.Load();
    }

    /// <summary>Starts the program again on the PlayerPrefs it has saved.</summary>
    protected void Relaunch(params string[] openLevels)
    {
        foreach (var level in openLevels) PlayerPrefs.SetInt("level_" + level, 1);
        scene = Scene.Load();
    }

    protected void Run(params string[] words) => Assert.Null(Program.Run(scene, words));
    protected void Press(string button) => Run("press", button);
    protected void Slide(string slider, float value) => Run("slide", slider, value.ToString(CultureInfo.InvariantCulture));
    protected static void Wait(float seconds) => Engine.Run(seconds);

    protected bool Shown(string name) => scene.panels.Find(p => p.name == name).activeInHierarchy;
    protected GameObject Car => scene.ui.selectedCar;
    protected RCCCarControllerV2 Rcc => Car.GetComponent<RCCCarControllerV2>();
    protected string Coins => scene.ui.coinUpdateArr[0].text;
    protected GameObject CarPart(string name) => Car.transform.Find(name).gameObject;
    protected GameObject CarCamera(int index) => Car.transform.Find("Camera's").GetChild(index).gameObject;

    protected void ToMenu()
    {
        Press("StartEngine");
        Wait(2);
    }

    /// <summary>Loading (5.05 s), the intro camera (3 s) and the countdown (4 s).</summary>
    protected void StartLevel(int number)
    {
        Press("Level" + number);
        Wait(12.3f);
    }

    protected void PlayLevel(int number)
    {
        ToMenu();
        Press("Play");
        StartLevel(number);
    }

    protected void Park()
    {
        Run("enter", "Parking");
        Slide("GearSlider", 4);
    }

    protected static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.05f)
    {
        Assert.True(Math.Abs(expected.x - actual.x) < tolerance && Math.Abs(expected.y - actual.y) < tolerance
            && Math.Abs(expected.z - actual.z) < tolerance, $"expected {expected}, got {actual}");
    }
}
