// The start: does the engine's part. It loads the game's scene on the PlayerPrefs file named by
// its first argument, then reads a player's input as commands, one a line, runs the frames, and
// prints what the player would see after each.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    const string Help = "commands: press NAME, slide NAME VALUE, wait SECONDS, enter NAME, hit NAME, drag DX, quit";

    public static void Main(string[] args)
    {
        Engine.UsePrefs(args.Length > 0 ? args[0] : null);
        var scene = Scene.Load();
        Console.WriteLine(Help);
        Console.WriteLine(Describe(scene));
        string line;
        while (!Engine.quitRequested && (line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            if (words[0] == "quit") break;
            try
            {
                Console.WriteLine(Run(scene, words) ?? Describe(scene));
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e);
            }
        }
    }

    /// <summary>Carries out one command; answers a message when it could not.</summary>
    public static string Run(Scene scene, string[] words)
    {
        string name = words.Length > 1 ? words[1] : "";
        float number = words.Length > 2 && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out var n) ? n
            : words.Length > 1 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out n) ? n : float.NaN;
        var car = scene.ui.selectedCar;
        switch (words[0])
        {
            case "press":
                var button = scene.buttons.FirstOrDefault(b => b.name == name && b.gameObject.activeInHierarchy && b.interactable);
                if (button == null) return "no visible button " + name;
                button.onClick.Invoke();
                break;
            case "slide":
                var slider = scene.sliders.FirstOrDefault(s => s.name == name && s.gameObject.activeInHierarchy);
                if (slider == null || float.IsNaN(number)) return "no visible slider " + name + " or no value";
                slider.value = number;
                // The gear slider snaps when it is let go.
                if (slider == scene.controller.gareSlider) scene.controller.gareChangeSlider();
                break;
            case "wait":
                if (float.IsNaN(number)) return "wait takes seconds";
                Engine.Run(number);
                return Describe(scene);
            case "enter":
            case "hit":
                var target = GameObject.Find(name);
                if (target == null || car == null || !car.activeInHierarchy) return "no car, or nothing called " + name + " in sight";
                if (words[0] == "hit")
                    Engine.Send(target, "OnCollisionEnter", new Collision(car.GetComponent<Collider>()));
                else
                    foreach (var collider in car.GetComponentsInChildren<Collider>())
                        Engine.Send(target, "OnTriggerEnter", collider);
                break;
            case "drag":
                if (float.IsNaN(number)) return "drag takes a distance";
                Engine.mouseDown = true;
                Engine.mouseX = number;
                break;
            default:
                return Help;
        }
        Engine.Frame();
        Engine.mouseDown = false;
        Engine.mouseX = 0;
        return null;
    }

    /// <summary>What the player sees: panels, coins, loading, the car and its camera, volumes.</summary>
    public static string Describe(Scene scene)
    {
        var ui = scene.ui;
        var lines = new System.Collections.Generic.List<string>
        {
            "panels: " + string.Join(", ", scene.panels.Where(p => p.activeInHierarchy).Select(p => p.name)),
            "coins: " + ui.coinUpdateArr[0].text,
        };
        if (ui.loading_Panel.activeSelf) lines.Add(ui.loadingText.text);
        foreach (var text in new[] { scene.controller.info_message_Text, scene.game.msgNotification, ui.rewarded_status })
            if (text.gameObject.activeInHierarchy && text.text != "") lines.Add("message: " + text.text);
        if (ui.level_Selection_Panel.activeSelf)
            lines.Add("open levels: " + string.Join(" ", ui.levelBtns.Where(b => !b.transform.Find("lock").gameObject.activeSelf)
                .Select(b => b.name.Substring("Level".Length))));
        if (ui.garaj_Panel.activeSelf)
            lines.Add(FormattableString.Invariant($"garage: {ui.totalCarsGaraj.First(c => c.activeSelf).name}, speed {ui.speed_Garaj_Slider.value}, handling {ui.handling_Garaj_Slider.value}, brake {ui.break_Garaj_Slider.value}")
                + (ui.carLockObj.activeSelf ? ", locked, price " + ui.carPrice.text : ", owned"));
        var car = ui.selectedCar;
        if (car != null && car.activeInHierarchy)
        {
            var rcc = car.GetComponent<RCCCarControllerV2>();
            var cameras = car.transform.GetComponentsInChildren<Transform>()
                .Where(t => t.name.EndsWith("Camera") || t.name == "CameraRotate")
                .Where(t => t.gameObject.activeInHierarchy).Select(t => t.name);
            lines.Add($"level {GameManager.currentLevel + 1}, {car.name} in {rcc.gear}, "
                + (rcc.canControl ? "can drive" : "no control") + ", camera: " + string.Join(" + ", cameras));
        }
        lines.Add(FormattableString.Invariant($"volumes: sound {sound_Manager.soundVol:0.##}, music {sound_Manager.musicVol:0.##}"));
        return string.Join(Environment.NewLine, lines);
    }
}
