/*
 * Exercises the game's rules end to end through the GameTest helpers. Each test starts or
 * relaunches the game, then drives it by pressing named buttons, sliding the gear slider, sending
 * trigger messages and waiting simulated seconds. It then checks scene objects, the displayed
 * coins and PlayerPrefs keys. Saved state is set in PlayerPrefs before Relaunch so the game reads
 * it on start. The purchase test calls Engine.UsePrefs(null) and relaunches between its three
 * parts, so grants from one part, such as Removeads, do not carry into the next.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules and branches that the jobs rest on.</summary>
public class RuleTests : GameTest
{
    /// <summary>
    /// Reads whether the gear label at index has its Outline enabled. The index is the slider value
    /// minus one, so P (value 4) is index 3 and D (value 1) is index 0.
    /// </summary>
    bool Outlined(int index) => scene.controller.gearText[index].GetComponent<Outline>().enabled;

    [Fact]
    public void Gear_slider_snaps_to_P_R_N_and_D()
    {
        PlayLevel(1);
        var gas = scene.controller.gasButton;
        var reverse = scene.controller.reverseButton;

        // Slider values snap to whole gears: 3.6 lands on 4 (P), 2.6 on 3 (R), 1.6 on 2 (N) and
        // 1.4 on 1 (D), so the boundary between D and N sits between 1.4 and 1.6.
        Slide("GearSlider", 3.6f);
        Assert.Equal(4, scene.controller.gareSlider.value);
        Assert.Equal("P", Rcc.gear);
        Assert.True(gas.activeSelf && !reverse.activeSelf && !CarPart("BackCamera").activeSelf && Outlined(3));

        Slide("GearSlider", 2.6f);
        Assert.Equal(3, scene.controller.gareSlider.value);
        Assert.True(Rcc.reverseGear);
        Assert.True(reverse.activeSelf && !gas.activeSelf && CarPart("BackCamera").activeSelf && Outlined(2) && !Outlined(3));
        // Right after shifting into R the reverse button is shown but not interactable, and it
        // becomes usable within 0.2 seconds; the gas button in D is checked the same way below.
        Assert.False(reverse.GetComponent<Button>().interactable);
        Wait(0.2f);
        Assert.True(reverse.GetComponent<Button>().interactable);

        Slide("GearSlider", 1.6f);
        Assert.Equal(2, scene.controller.gareSlider.value);
        Assert.Equal("N", Rcc.gear);
        Assert.True(gas.activeSelf && !reverse.activeSelf && !CarPart("BackCamera").activeSelf && Outlined(1));

        Slide("GearSlider", 1.4f);
        Assert.Equal(1, scene.controller.gareSlider.value);
        Assert.Equal("D", Rcc.gear);
        Assert.False(gas.GetComponent<Button>().interactable);
        Wait(0.2f);
        Assert.True(gas.GetComponent<Button>().interactable && Outlined(0) && Rcc.canControl);
    }

    [Fact]
    public void Parking_completes_only_with_all_four_wheels_in_the_spot()
    {
        PlayLevel(1);
        var spot = GameObject.Find("Parking");
        var wheels = Car.GetComponentsInChildren<WheelCollider>();
        // Puts the car in P (value 4) before any trigger is sent.
        Slide("GearSlider", 4);
        Engine.Send(spot, "OnTriggerEnter", Car.GetComponent<Collider>());
        // Sends the body and every wheel but the first, then removes wheel 1 and adds wheel 0, so
        // only three wheels are inside. Complete must stay hidden until wheel 1 enters again.
        foreach (var wheel in wheels.Skip(1)) Engine.Send(spot, "OnTriggerEnter", wheel);
        Engine.Send(spot, "OnTriggerExit", wheels[1]);
        Engine.Send(spot, "OnTriggerEnter", wheels[0]);
        Wait(0.1f);
        Assert.False(Shown("Complete"));
        Engine.Send(spot, "OnTriggerEnter", wheels[1]);
        Wait(0.1f);
        Assert.True(Shown("Complete"));
    }

    [Fact]
    public void Camera_button_cycles_the_car_cameras_and_wraps()
    {
        PlayLevel(1);
        // Value 3 is R, and the check after the first press shows the back camera stays on while
        // camera 1 is active.
        Slide("GearSlider", 3);
        Press("Camera");
        Assert.True(CarCamera(1).activeSelf && !CarCamera(0).activeSelf);
        Assert.True(CarPart("BackCamera").activeSelf);
        Press("Camera");
        Assert.True(CarCamera(2).activeSelf && !CarCamera(1).activeSelf);
        Press("Camera");
        Assert.True(CarCamera(0).activeSelf && !CarCamera(2).activeSelf);
        // After wrapping back to camera 0 its Animator stays disabled, and waiting 4 seconds
        // brings up no Countdown.
        Assert.False(CarCamera(0).GetComponent<Animator>().enabled);
        Wait(4);
        Assert.False(Shown("Countdown"));
    }

    [Fact]
    public void Garage_wraps_both_ways()
    {
        ToMenu();
        Press("Garage");
        // Going back from the first car wraps to the last, index 7, whose speed slider reads 95
        // and price 5000. Going forward from it wraps to index 0, which shows no lock.
        Press("PreviousCar");
        Assert.True(scene.ui.totalCarsGaraj[7].activeSelf);
        Assert.Equal(95, scene.ui.speed_Garaj_Slider.value);
        Assert.Equal("5000", scene.ui.carPrice.text);
        Press("NextCar");
        Assert.True(scene.ui.totalCarsGaraj[0].activeSelf);
        Assert.False(scene.ui.carLockObj.activeSelf);
    }

    [Fact]
    public void Buying_a_car_takes_enough_coins_or_opens_the_coin_shop()
    {
        // With 600 coins, buying car index 1 saves car_2 as 1 and leaves 100 coins. At 100 the
        // next car cannot be bought, so the coin shop opens, car_3 stays 0 and the count is
        // unchanged.
        PlayerPrefs.SetInt("coin", 600);
        Relaunch();
        ToMenu();
        Press("Garage");
        Press("NextCar");
        Press("Buy");
        Assert.False(scene.ui.carLockObj.activeSelf);
        Assert.Equal("100", Coins);
        Assert.Equal(100, PlayerPrefs.GetInt("coin"));
        Assert.Equal(1, PlayerPrefs.GetInt("car_2"));
        Press("NextCar");
        Press("Buy");
        Assert.True(Shown("CoinShop"));
        Assert.True(scene.ui.carLockObj.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("car_3"));
        Assert.Equal("100", Coins);
    }

    [Fact]
    public void Play_takes_the_garage_car_only_when_owned_and_a_locked_level_is_refused()
    {
        // Only car_2 is owned, so one NextCar gives gameplay car 1. After a second NextCar the
        // selected car is not owned, and Play falls back to car 0.
        PlayerPrefs.SetInt("car_2", 1);
        Relaunch();
        ToMenu();
        Press("Garage");
        Press("NextCar");
        Press("CloseGarage");
        Press("Play");
        Assert.Same(scene.ui.totalCarsGamePlay[1], Car);
        Press("CloseLevels");
        Press("Garage");
        Press("NextCar");
        Press("CloseGarage");
        Press("Play");
        Assert.Same(scene.ui.totalCarsGamePlay[0], Car);

        // Level2 is not unlocked here, so pressing it leaves Levels open and shows no Loading.
        Press("Level2");
        Assert.True(Shown("Levels"));
        Assert.False(Shown("Loading"));
    }

    [Fact]
    public void Intro_animation_number_wraps_from_four_to_zero()
    {
        // Starting a level advances lastAnimationNo by one: 3 becomes 4, and a restart wraps 4 to
        // 0.
        PlayerPrefs.SetInt("lastAnimationNo", 3);
        Relaunch();
        PlayLevel(1);
        Assert.Equal(4, PlayerPrefs.GetInt("lastAnimationNo"));
        Press("Pause");
        Press("Restart");
        Assert.Equal(0, PlayerPrefs.GetInt("lastAnimationNo"));
    }

    [Fact]
    public void Completing_the_last_level_pays_and_opens_nothing_more()
    {
        // Level 25 is the last; completing it shows 2500 coins and leaves level_24 at 0.
        Relaunch("25");
        PlayLevel(25);
        Park();
        Wait(1.2f);
        Assert.True(Shown("Complete"));
        Assert.Equal("2500", Coins);
        Assert.Equal(0, PlayerPrefs.GetInt("level_24"));
    }

    [Fact]
    public void Rewarded_panel_is_offered_once_from_level_index_five_after_a_checkpoint()
    {
        // On level 6, a hit before any checkpoint fails outright. After TryAgain and the
        // 7.2-second restart wait, entering the checkpoint makes the next hit offer the rewarded
        // panel. Declining with NoThanks means the following hit fails with no second offer.
        Relaunch("6");
        PlayLevel(6);
        Run("hit", "Obstacle");
        Assert.True(Shown("Fail"));
        Assert.False(Shown("Rewarded_Panel"));
        Press("TryAgain");
        Wait(7.2f);

        Run("enter", "CheckPoint");
        Run("hit", "Obstacle");
        Assert.True(Shown("Rewarded_Panel"));
        Assert.False(Shown("Fail"));
        Press("NoThanks");
        Run("hit", "Obstacle");
        Assert.True(Shown("Fail"));
        Assert.False(Shown("Rewarded_Panel"));
    }

    [Fact]
    public void Watched_video_continues_from_the_levels_own_checkpoint()
    {
        Relaunch("6", "7");
        PlayLevel(7);
        Run("enter", "CheckPoint");
        Run("hit", "Obstacle");
        // Without a watched video the panel stays open and shows the status text. Setting
        // AdsManager.videoWatched lets the next press close it and place the car 0.1 above level
        // 7's own CheckPoint, which is CheckPoints[1], with the trigger available again.
        Press("WatchVideo");
        Assert.Equal("No video available", scene.ui.rewarded_status.text);
        Assert.True(Shown("Rewarded_Panel"));

        AdsManager.videoWatched = true;
        Press("WatchVideo");
        Assert.False(Shown("Rewarded_Panel"));
        var checkPoint = scene.ui.Enviroment_L7[0].transform.Find("CheckPoint");
        Assert.Same(scene.ui.CheckPoints[1], checkPoint);
        Near(checkPoint.position + new Vector3(0, 0.1f, 0), Car.transform.position);
        Assert.True(CheckPoint_Trigger.triggerAvailable);
    }

    [Fact]
    public void Rate_us_shows_on_level_index_three_only_until_rated()
    {
        // Level 3 completes without the prompt, while level 4 shows RateUsPrompt before Complete.
        // Later skips to Complete, but the prompt returns after Retry. Rate opens rateusUrl and
        // saves RateUs as 1, and later completions skip the prompt.
        Relaunch("3", "4");
        PlayLevel(3);
        Park();
        Assert.True(Shown("Complete"));
        Assert.False(Shown("RateUsPrompt"));

        Press("NextLevel");
        StartLevel(4);
        Park();
        Assert.True(Shown("RateUsPrompt"));
        Assert.False(Shown("Complete"));
        Press("Later");
        Assert.True(Shown("Complete"));
        Press("Retry");
        Wait(7.2f);
        Park();
        Press("Rate");
        Assert.Contains("[opens " + scene.ui.rateusUrl + "]", heard.ToString());
        Assert.Equal(1, PlayerPrefs.GetInt("RateUs"));
        Assert.True(Shown("Complete"));
        Press("Retry");
        Wait(7.2f);
        Park();
        Assert.False(Shown("RateUsPrompt"));
        Assert.True(Shown("Complete"));
    }

    [Fact]
    public void Paid_purchases_grant_what_their_names_say()
    {
        // With paid set, each store button grants at once. UnlockLevels1 sets level_13 but not
        // level_14, UnlockLevels2 reaches level_25, and the two coin packs need 1.2 seconds each
        // to bring the saved coins to 25000.
        InAppStore.paid = true;
        ToMenu();
        Press("Shop");
        Press("UnlockLevels1");
        Assert.Equal(1, PlayerPrefs.GetInt("level_13"));
        Assert.Equal(0, PlayerPrefs.GetInt("level_14"));
        Press("UnlockLevels2");
        Assert.Equal(1, PlayerPrefs.GetInt("level_25"));
        Press("RemoveAds");
        Assert.Equal(1, PlayerPrefs.GetInt("Removeads"));
        Press("UnlockCars");
        Assert.All(Enumerable.Range(1, 8), car => Assert.Equal(1, PlayerPrefs.GetInt("car_" + car)));
        Press("PouchOfCoins");
        Wait(1.2f);
        Press("CrateOfCoins");
        Wait(1.2f);
        Assert.Equal(25000, PlayerPrefs.GetInt("coin"));

        Engine.UsePrefs(null);
        Relaunch();
        InAppStore.paid = true;
        ToMenu();
        Press("Shop");
        // UnlockAllLevels sets every level from 1 to 25 but leaves Removeads at 0. Everything also
        // removes ads and unlocks car_8 and level_25, while the shown coin count stays 0.
        Press("UnlockAllLevels");
        Assert.All(Enumerable.Range(1, 25), level => Assert.Equal(1, PlayerPrefs.GetInt("level_" + level)));
        Assert.Equal(0, PlayerPrefs.GetInt("Removeads"));

        Engine.UsePrefs(null);
        Relaunch();
        InAppStore.paid = true;
        ToMenu();
        Press("Shop");
        Press("Everything");
        Assert.Equal(1, PlayerPrefs.GetInt("Removeads"));
        Assert.Equal(1, PlayerPrefs.GetInt("car_8"));
        Assert.Equal(1, PlayerPrefs.GetInt("level_25"));
        Assert.Equal("0", Coins);
    }
}
