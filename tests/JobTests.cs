using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One short test a job, played as a player plays it.</summary>
public class JobTests : GameTest
{
    [Fact]
    public void Launch_seeds_the_prefs_then_starts_from_what_was_saved()
    {
        Assert.Equal(1, PlayerPrefs.GetInt("level_1"));
        Assert.Equal(0, PlayerPrefs.GetInt("level_2"));
        Assert.Equal(1, PlayerPrefs.GetInt("car_1"));
        Assert.True(PlayerPrefs.HasKey("coin") && PlayerPrefs.HasKey("musicVol") && PlayerPrefs.HasKey("tutorial"));
        ToMenu();
        Press("Settings");
        Slide("SoundSlider", 0.4f);
        PlayerPrefs.SetInt("coin", 700);
        PlayerPrefs.SetInt("car_2", 1);

        Relaunch("3");

        Assert.Equal(0.4f, scene.ui.sound_slider.value);
        Assert.Equal(1f, scene.ui.music_slider.value);
        Assert.Equal("700", Coins);
        Assert.Equal(1, scene.game.getCarStatus(1));
        Assert.False(scene.ui.levelBtns[2].transform.Find("lock").gameObject.activeSelf);
        Assert.True(scene.ui.levelBtns[3].transform.Find("lock").gameObject.activeSelf);
    }

    [Fact]
    public void Start_engine_plays_its_sound_and_the_start_up_opens_the_main_menu()
    {
        Press("StartEngine");
        Assert.Contains("[sound: engine start at volume 1]", heard.ToString());
        Assert.True(Shown("StartUp"));
        Wait(2);
        Assert.False(Shown("StartUp"));
        Assert.True(Shown("MainMenu"));
    }

    [Fact]
    public void Settings_sliders_change_and_save_the_volumes()
    {
        ToMenu();
        Press("Settings");
        Slide("SoundSlider", 0.4f);
        Slide("MusicSlider", 0.25f);
        Assert.Equal(0.4f, scene.sound.audioSourceSound.volume);
        Assert.Equal(0.25f, scene.sound.audioSourceMusic.volume);
        Assert.Equal(0.4f, PlayerPrefs.GetFloat("soundVol"));
        Assert.Equal(0.25f, PlayerPrefs.GetFloat("musicVol"));
        Press("CloseSettings");
        Assert.False(Shown("Settings"));
    }

    [Fact]
    public void Garage_shows_each_car_and_selects_only_an_owned_one()
    {
        ToMenu();
        Press("Garage");
        Assert.Equal(RenderMode.ScreenSpaceCamera, scene.canvas.GetComponent<Canvas>().renderMode);
        Press("NextCar");
        Assert.True(scene.ui.totalCarsGaraj[1].activeSelf);
        Assert.False(scene.ui.totalCarsGaraj[0].activeSelf);
        Assert.Equal(50, scene.ui.speed_Garaj_Slider.value);
        Assert.Equal(45, scene.ui.handling_Garaj_Slider.value);
        Assert.True(scene.ui.carLockObj.activeSelf);
        Assert.Equal("500", scene.ui.carPrice.text);
        Press("SelectCar");
        Assert.False(Shown("Levels"));
        Press("PreviousCar");
        Assert.False(scene.ui.carLockObj.activeSelf);
        Press("SelectCar");
        Assert.True(Shown("Levels"));
        Assert.False(Shown("Garage"));
        Assert.Same(scene.ui.totalCarsGamePlay[0], Car);
        Assert.Equal(RenderMode.ScreenSpaceOverlay, scene.canvas.GetComponent<Canvas>().renderMode);
    }

    [Fact]
    public void An_open_level_loads_through_the_loading_screen()
    {
        ToMenu();
        Press("Play");
        Assert.True(Shown("Levels"));
        Press("Level1");
        Assert.True(Shown("Loading"));
        Assert.False(Shown("Levels"));
        Assert.Equal("Loading... (0%)", scene.ui.loadingText.text);
        Wait(2.6f);
        Assert.Equal(51, scene.ui.loadingSlider.value);
        Wait(2.5f);
        Assert.False(Shown("Loading"));
        Assert.Equal("Loading... (100%)", scene.ui.loadingText.text);
        Assert.True(Car.activeSelf);
        Assert.Contains("[music: gameplay music", heard.ToString());
    }

    [Fact]
    public void A_level_starts_at_its_point_with_its_scenery_intro_and_countdown()
    {
        Relaunch("2");
        PlayLevel(1);
        Press("Pause");
        Press("PauseMenu");
        Wait(5.1f);
        Assert.True(scene.ui.Enviroment_L1[0].activeSelf);
        Press("Play");
        Press("Level2");
        Wait(5.1f);

        var start = scene.ui.startingPoint[1];
        Near(start.position + new Vector3(0, 0.1f, 0), Car.transform.position);
        Assert.Equal(start.eulerAngles.y, Car.transform.eulerAngles.y);
        Assert.True(scene.ui.Enviroment_L2[0].activeSelf);
        Assert.False(scene.ui.Enviroment_L1[0].activeSelf);
        Assert.True(CarCamera(0).activeSelf);
        Assert.False(Shown("HUD"));
        Assert.False(Rcc.canControl);
        Assert.Equal(2, PlayerPrefs.GetInt("lastAnimationNo"));
        Wait(3.1f);
        Assert.True(Shown("Countdown"));
        Wait(4.1f);
        Assert.False(Shown("Countdown"));
        Assert.True(Shown("HUD"));
        Assert.Equal("D", Rcc.gear);
        Assert.True(Rcc.canControl);
    }

    [Fact]
    public void Hud_messages_show_on_checkpoint_and_parking_spot_and_hide_after_two_seconds()
    {
        Relaunch("6");
        PlayLevel(6);
        Run("enter", "CheckPoint");
        Assert.True(scene.game.msgNotification.gameObject.activeInHierarchy);
        Run("enter", "Parking");
        Assert.True(scene.controller.info_message_Text.gameObject.activeInHierarchy);
        Assert.Equal("Shift to P to park", scene.controller.info_message_Text.text);
        Wait(2.1f);
        Assert.False(scene.game.msgNotification.gameObject.activeInHierarchy);
        Assert.False(scene.controller.info_message_Text.gameObject.activeInHierarchy);
    }

    [Fact]
    public void Drag_turns_the_free_camera_round_the_car()
    {
        PlayLevel(1);
        Press("Camera");
        Press("Camera");
        var free = CarCamera(2).transform;
        var car = Car.transform.position;
        var before = free.position - car;
        Run("drag", "90");
        Near(car + Quaternion.Euler(0, 90, 0) * before, free.position);
        Near(Quaternion.LookRotation(car - free.position).eulerAngles, free.eulerAngles, 0.5f);
    }

    [Fact]
    public void Tutorial_runs_on_the_first_level_until_done()
    {
        PlayLevel(1);
        Assert.True(Shown("Tutorial1"));
        Press("OK");
        Assert.True(Shown("Tutorial2"));
        Press("Camera");
        Assert.False(Shown("Tutorial2"));
        Assert.True(Shown("Tutorial3"));
        Park();
        Assert.Equal(1, PlayerPrefs.GetInt("tutorial"));
        Assert.False(scene.game.tutorial_3);
        Relaunch();
        PlayLevel(1);
        Assert.False(Shown("Tutorial1"));
    }

    [Fact]
    public void Pause_keeps_the_gear_and_resume_restart_and_main_menu_work()
    {
        PlayLevel(1);
        Slide("GearSlider", 3);
        Wait(0.2f);
        Press("Pause");
        Assert.True(Shown("Pause"));
        Assert.False(Shown("HUD"));
        Assert.False(Rcc.canControl);
        Wait(1);
        Press("Resume");
        Assert.True(Shown("HUD"));
        Assert.True(Rcc.reverseGear);
        Assert.True(Rcc.canControl);
        Press("Pause");
        Press("Resume");
        Wait(1);
        Assert.True(Rcc.canControl);

        Car.transform.position = new Vector3(3, 0, 30);
        Press("Pause");
        Press("Restart");
        Near(scene.ui.startingPoint[0].position + new Vector3(0, 0.1f, 0), Car.transform.position);
        Assert.False(Shown("Pause"));
        Wait(7.2f);
        Assert.True(Shown("HUD"));

        Press("Pause");
        Press("PauseMenu");
        Assert.True(Shown("Loading"));
        Wait(5.1f);
        Assert.True(Shown("MainMenu"));
        Assert.False(Shown("Pause"));
        Assert.False(Car.activeSelf);
        Assert.EndsWith("[music: menu music at volume 1]", heard.ToString().Trim());
    }

    [Fact]
    public void Hitting_an_obstacle_fails_and_try_again_and_main_menu_work()
    {
        PlayLevel(1);
        Run("hit", "Obstacle");
        Assert.True(Shown("Fail"));
        Assert.False(Shown("Rewarded_Panel"));
        Assert.False(Shown("HUD"));
        Car.transform.position = new Vector3(3, 0, 30);
        Press("TryAgain");
        Assert.False(Shown("Fail"));
        Near(scene.ui.startingPoint[0].position + new Vector3(0, 0.1f, 0), Car.transform.position);
        Wait(7.2f);
        Assert.True(Shown("HUD"));
        Run("hit", "Obstacle");
        Press("FailMenu");
        Wait(5.1f);
        Assert.True(Shown("MainMenu"));
        Assert.False(Shown("Fail"));
    }

    [Fact]
    public void Parking_in_P_completes_pays_unlocks_and_next_retry_and_main_menu_work()
    {
        PlayLevel(1);
        Run("enter", "Parking");
        Assert.False(Shown("Complete"));
        Slide("GearSlider", 4);
        Assert.True(Shown("Complete"));
        Assert.False(Shown("HUD"));
        Wait(1.2f);
        Assert.Equal("100", Coins);
        Assert.Equal(100, PlayerPrefs.GetInt("coin"));
        Assert.Equal(1, PlayerPrefs.GetInt("level_2"));

        Press("Retry");
        Assert.False(Shown("Complete"));
        Near(scene.ui.startingPoint[0].position + new Vector3(0, 0.1f, 0), Car.transform.position);
        Wait(7.2f);
        Park();
        Wait(1.2f);
        Assert.Equal("200", Coins);

        Press("NextLevel");
        Assert.True(Shown("Levels"));
        Assert.False(scene.ui.levelBtns[1].transform.Find("lock").gameObject.activeSelf);
        StartLevel(2);
        Park();
        Press("CompleteMenu");
        Wait(5.1f);
        Assert.True(Shown("MainMenu"));
        Assert.False(scene.ui.Enviroment_L2[0].activeSelf);
    }

    [Fact]
    public void Quit_and_credits_panels_open_and_close()
    {
        ToMenu();
        Press("Credits");
        Assert.True(Shown("CreditsPanel"));
        Press("CloseCredits");
        Assert.False(Shown("CreditsPanel"));
        Press("Quit");
        Assert.True(Shown("QuitPrompt"));
        Press("No");
        Assert.False(Shown("QuitPrompt"));
        Press("Quit");
        Press("Yes");
        Assert.True(Engine.quitRequested);
    }

    [Fact]
    public void Coin_shop_opens_from_buy_coins_and_closes()
    {
        ToMenu();
        Press("BuyCoins");
        Assert.True(Shown("CoinShop"));
        Press("CloseCoinShop");
        Assert.False(Shown("CoinShop"));
    }

    [Fact]
    public void In_app_purchases_grant_nothing_while_the_store_answers_unpaid()
    {
        ToMenu();
        Press("Shop");
        Assert.True(Shown("InApp"));
        foreach (var product in new[] { "RemoveAds", "UnlockCars", "UnlockLevels1", "UnlockLevels2", "UnlockAllLevels", "PouchOfCoins", "CrateOfCoins", "Everything" })
            Press(product);
        Wait(3);
        Assert.Equal("0", Coins);
        Assert.Equal(0, PlayerPrefs.GetInt("Removeads"));
        Assert.Equal(0, PlayerPrefs.GetInt("car_2"));
        Assert.Equal(0, PlayerPrefs.GetInt("level_2"));
        Press("CloseInApp");
        Assert.False(Shown("InApp"));
    }

    [Fact]
    public void Rewarded_video_in_the_menu_says_there_is_none_and_pays_when_watched()
    {
        ToMenu();
        Press("FreeCoins");
        Assert.Equal("No video available", scene.ui.rewarded_status.text);
        Assert.Equal(Color.red, scene.ui.rewarded_status.color);
        Assert.Equal("0", Coins);
        AdsManager.videoWatched = true;
        Press("FreeCoins");
        Wait(1.2f);
        Assert.Equal("500", Coins);
        Assert.Equal(500, PlayerPrefs.GetInt("coin"));
    }

    [Fact]
    public void Rate_us_and_game_links_open_their_pages()
    {
        ToMenu();
        Press("RateUs");
        Press("GameOne");
        Press("GameTwo");
        var opened = heard.ToString().Split('\n').Where(l => l.StartsWith("[opens ")).ToArray();
        Assert.Equal(3, opened.Length);
        Assert.Contains(scene.ui.rateusUrl, opened[0]);
    }

    [Fact]
    public void Chase_camera_settles_behind_and_height_above_the_car()
    {
        PlayLevel(1);
        Press("Camera");
        Wait(6);
        var follow = CarCamera(1).GetComponent<SmoothFollow>();
        Near(Car.transform.position + new Vector3(0, follow.height, -follow.distance), follow.transform.position);
    }

    [Fact]
    public void Fail_and_complete_screens_orbit_the_car()
    {
        PlayLevel(1);
        Run("hit", "Obstacle");
        var orbit = CarPart("CameraRotate").transform;
        Assert.True(orbit.gameObject.activeSelf);
        var before = orbit.position;
        Wait(1);
        Assert.NotEqual(before, orbit.position);
        Near(Quaternion.LookRotation(Car.transform.position - orbit.position).eulerAngles, orbit.eulerAngles, 0.5f);

        Press("TryAgain");
        Wait(7.2f);
        Assert.False(orbit.gameObject.activeSelf);
        Park();
        Assert.True(orbit.gameObject.activeSelf);
        Assert.False(CarCamera(0).activeSelf);
    }

    [Fact]
    public void Shop_offer_is_enabled_again_every_three_seconds()
    {
        ToMenu();
        var offer = scene.ui.mainMenu_Panel.transform.Find("ShopOffer").gameObject;
        Assert.False(offer.activeSelf);
        Wait(3.1f);
        Assert.True(offer.activeSelf);
        Wait(1.1f);
        Assert.False(offer.activeSelf);
        Wait(2);
        Assert.True(offer.activeSelf);
    }

    [Fact]
    public void Music_switches_and_one_shots_play_at_the_sound_volume()
    {
        PlayerPrefs.SetFloat("musicVol", 0.7f);
        heard.GetStringBuilder().Clear();
        Relaunch();
        Assert.Equal("[music: menu music at volume 0.7]", heard.ToString().Trim());
        ToMenu();
        Press("Settings");
        Slide("SoundSlider", 0.4f);
        Press("CloseSettings");
        Press("Play");
        StartLevel(1);
        Assert.Contains("[music: gameplay music at volume 0.7]", heard.ToString());
        Park();
        Wait(1.2f);
        Assert.Contains("[sound: coin at volume 0.4]", heard.ToString());
        Press("CompleteMenu");
        Wait(5.1f);
        Assert.EndsWith("[music: menu music at volume 0.7]", heard.ToString().Trim());
    }
}
