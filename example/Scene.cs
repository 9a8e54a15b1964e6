// The game's scene, built in code as the Unity scene would hold it: the objects the scripts look
// up, by their names, with their inspector fields set and each button wired to its handler.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class Scene
{
    public const int Levels = 25;
    public const int Cars = 8;

    public UI_Manager ui;
    public UI_Controller controller;
    public GameManager game;
    public sound_Manager sound;
    public GameObject canvas;
    public readonly List<Button> buttons = new List<Button>();
    public readonly List<Slider> sliders = new List<Slider>();
    public readonly List<GameObject> panels = new List<GameObject>();

    /// <summary>Starts the game afresh on the PlayerPrefs already opened (Engine.UsePrefs).</summary>
    public static Scene Load()
    {
        Engine.Reset(typeof(UI_Manager).Assembly);
        var scene = new Scene();
        scene.Build();
        Engine.Load();
        return scene;
    }

    void Build()
    {
        var managers = Make("GameManager", null);
        game = managers.AddComponent<GameManager>();
        managers.AddComponent<prefrences_Manager>();
        sound = managers.AddComponent<sound_Manager>();
        sound.audioSourceSound = managers.AddComponent<AudioSource>();
        sound.audioSourceMusic = managers.AddComponent<AudioSource>();
        sound.coinSound = new AudioClip { name = "coin" };
        sound.startEngin = new AudioClip { name = "engine start" };
        sound.menuSound = new AudioClip { name = "menu music" };
        sound.audioSourceMusic.clip = sound.menuSound;
        sound.gamePlaySound = new AudioClip { name = "gameplay music" };
        managers.AddComponent<carManager>();

        canvas = Make("Canvas", null);
        canvas.AddComponent<Canvas>();
        ui = canvas.AddComponent<UI_Manager>();
        controller = canvas.AddComponent<UI_Controller>();
        ui.Main_canvas = canvas;
        ui.rateusUrl = "https://play.google.com/store/apps/details?id=com.example.parking";
        var coinLabels = new List<Text>();

        ui.startUp_Panel = Panel("StartUp", true);
        ui.mainMenu_Panel = Panel("MainMenu");
        var startUp = Make("StartUpAnimation", ui.startUp_Panel);
        var startUpFunc = startUp.AddComponent<timeScaleFuncCal>();
        startUpFunc.hideObject = ui.startUp_Panel;
        startUpFunc.showObject = ui.mainMenu_Panel;
        Clip(startUp, false, (2f, "showOtherGameObject"), (2f, "hideThisGameObject"));
        Press("StartEngine", ui.startUp_Panel, ui.startEnginBtnClicked_startUp);

        var menu = ui.mainMenu_Panel;
        Press("Play", menu, ui.playBtnClicked_menu);
        Press("Garage", menu, ui.garajBtnClicked_menu);
        Press("Settings", menu, ui.settingBtnClicked_menu);
        Press("Shop", menu, ui.inAppBtnClicked_mainMenu);
        Press("BuyCoins", menu, ui.buyCoinBtnClicked);
        Press("FreeCoins", menu, ui.RewardedBtnclick_Menu);
        Press("RateUs", menu, ui.rateUsBtnClicked_menu);
        Press("Share", menu, ui.shareBtnClicked_menu);
        Press("Credits", menu, ui.creditBtnClicked_mainMenu);
        Press("Quit", menu, ui.quit_show);
        Press("GameOne", menu, ui.GameOneLink);
        Press("GameTwo", menu, ui.GameTwoLink);
        coinLabels.Add(Label("Coins", menu));
        // A shop offer that blinks: shown every 3 s, hidden by its clip 1 s later.
        var offer = SelfHiding("ShopOffer", menu, 1);
        var offerTimer = menu.AddComponent<selfObjectEnablebyTime>();
        offerTimer.EnableObject = offer;
        offerTimer.MintimeToEnable = offerTimer.MaxtimeToEnable = 3;

        ui.setting_Panel = Panel("Settings");
        ui.sound_slider = Slide("SoundSlider", ui.setting_Panel, 0, 1, 1);
        ui.sound_slider.onValueChanged.AddListener(v => ui.valueChangeSlider_sound());
        ui.music_slider = Slide("MusicSlider", ui.setting_Panel, 0, 1, 1);
        ui.music_slider.onValueChanged.AddListener(v => ui.valueChangeSlider_music());
        Press("CloseSettings", ui.setting_Panel, ui.backBtnClicked_setting);

        int[] speed = { 40, 50, 55, 60, 70, 75, 85, 95 };
        int[] handling = { 50, 45, 60, 55, 65, 70, 75, 80 };
        int[] brake = { 45, 50, 50, 60, 60, 70, 80, 90 };
        ui.slider_Speed = speed;
        ui.slider_handling = handling;
        ui.slider_break = brake;
        var garage = ui.garaj_Panel = Panel("Garage");
        Press("NextCar", garage, ui.nextVehicleBtnClicked);
        Press("PreviousCar", garage, ui.previousVehicleBtnClicked);
        Press("SelectCar", garage, ui.nextBtnClicked_garaj);
        Press("CloseGarage", garage, ui.backBtnckClicked_garaj);
        ui.speed_Garaj_Slider = Slide("Speed", garage, 0, 100, speed[0]);
        ui.handling_Garaj_Slider = Slide("Handling", garage, 0, 100, handling[0]);
        ui.break_Garaj_Slider = Slide("Brake", garage, 0, 100, brake[0]);
        ui.carLockObj = Make("CarLock", garage, false);
        ui.carPrice = Label("Price", ui.carLockObj);
        Press("Buy", ui.carLockObj, ui.purchaseCarBtnClicked_Garaj);
        coinLabels.Add(Label("GarageCoins", garage));
        ui.camera_UI_Render = Make("UICamera", null, false);

        var levels = ui.level_Selection_Panel = Panel("Levels");
        Press("CloseLevels", levels, ui.backBtnClicked_level);
        var levelContent = new GameObject("Content", typeof(RectTransform));
        levelContent.transform.parent = Make("Scroll", levels).transform;
        ui.levelBtns = new Button[Levels];
        for (int i = 0; i < Levels; i++)
        {
            int level = i;
            ui.levelBtns[i] = Press("Level" + (i + 1), levelContent, () => ui.levelBtnClicked(level));
            Make("lock", ui.levelBtns[i].gameObject, i > 0);
        }

        ui.pause_Panel = Panel("Pause");
        Press("Resume", ui.pause_Panel, ui.resumeBtnClicked_pause);
        Press("Restart", ui.pause_Panel, ui.restartBtnClicked_pause);
        Press("PauseMenu", ui.pause_Panel, ui.mainMenuBtnClicked_pause);

        ui.fail_Panel = Panel("Fail");
        Press("TryAgain", ui.fail_Panel, ui.tryAgainBtnClicked_fail);
        Press("FailMenu", ui.fail_Panel, ui.mainMenuBtnClicked_fail);

        ui.rewarded_Panel = Panel("Rewarded_Panel");
        ui.rewarded_Panel.AddComponent<timeScaleFuncCal>();
        Press("WatchVideo", ui.rewarded_Panel, ui.RewardedBtnclick_GamePlay);
        Press("NoThanks", ui.rewarded_Panel, ui.gotoFailPannel);

        ui.complete_Panel = Panel("Complete");
        Press("NextLevel", ui.complete_Panel, ui.nextBtnClicked_complete);
        Press("Retry", ui.complete_Panel, ui.retryBtnClicked_complete);
        Press("CompleteMenu", ui.complete_Panel, ui.mainMenuBtnClicked_complete);
        coinLabels.Add(Label("CompleteCoins", ui.complete_Panel));

        ui.rateUspanel = Panel("RateUsPrompt");
        Press("Rate", ui.rateUspanel, ui.RateUsShow);
        Press("Later", ui.rateUspanel, ui.RateUshide);

        ui.quit_Panel = Panel("QuitPrompt");
        Press("Yes", ui.quit_Panel, ui.yesBtnClicked_quit);
        Press("No", ui.quit_Panel, ui.noBtnClicked_quit);

        ui.credit = Panel("CreditsPanel");
        Press("CloseCredits", ui.credit, ui.closeBtnClicked_credit);

        ui.coinPurchase_Panel = Panel("CoinShop");
        Press("BuyPouch", ui.coinPurchase_Panel, ui.Inapp_pouchOfCoins);
        Press("BuyCrate", ui.coinPurchase_Panel, ui.Inapp_crateOfCoins);
        Press("WatchForCoins", ui.coinPurchase_Panel, ui.Show_Rewarded_Video);
        Press("CloseCoinShop", ui.coinPurchase_Panel, ui.closeBtnClicked_coinPurchase);
        coinLabels.Add(Label("ShopCoins", ui.coinPurchase_Panel));

        var inApp = ui.inApp_Panel = Panel("InApp");
        Press("CloseInApp", inApp, ui.backBtnClicked_inAPP);
        var inAppContent = new GameObject("Content", typeof(RectTransform));
        inAppContent.transform.parent = Make("Scroll", inApp).transform;
        Press("RemoveAds", inAppContent, ui.Inapp_removeads);
        Press("UnlockCars", inAppContent, ui.Inapp_unlockCars);
        Press("UnlockLevels1", inAppContent, ui.Inapp_unlockLevelsP1);
        Press("UnlockLevels2", inAppContent, ui.Inapp_unlockLevelsP2);
        Press("UnlockAllLevels", inAppContent, ui.Inapp_unlockallLevels);
        Press("PouchOfCoins", inAppContent, ui.Inapp_pouchOfCoins);
        Press("CrateOfCoins", inAppContent, ui.Inapp_crateOfCoins);
        Press("Everything", inAppContent, ui.Inapp_everything);

        ui.loading_Panel = Panel("Loading");
        ui.loadingText = Label("LoadingText", ui.loading_Panel);
        ui.loadingSlider = Slide("LoadingSlider", ui.loading_Panel, 0, 100, 0);

        var hud = ui.gamePlay_Canvas = Panel("HUD", true);
        controller.gareSlider = Slide("GearSlider", hud, 1, 4, 1);
        controller.gasButton = Press("Gas", hud).gameObject;
        controller.reverseButton = Press("Reverse", hud).gameObject;
        controller.reverseButton.SetActive(false);
        controller.gearText = new GameObject[4];
        string[] gears = { "D", "N", "R", "P" };
        for (int i = 0; i < gears.Length; i++)
        {
            controller.gearText[i] = Label(gears[i], hud).gameObject;
            controller.gearText[i].AddComponent<Outline>().enabled = i == 0;
        }
        Press("Camera", hud, controller.changeCameraBtnClicked);
        Press("Pause", hud, controller.pauseBtnClicked);
        controller.info_message_Text = SelfHiding("InfoText", hud, 2).AddComponent<Text>();
        game.msgNotification = SelfHiding("Notification", hud, 2).AddComponent<Text>();
        game.msgNotification.text = "Checkpoint reached";

        var countdown = game.threeTwoOneGoObj = Panel("Countdown");
        var countdownManager = countdown.AddComponent<threeTwoOneGoManage>();
        countdownManager.isOnEnableCall = true;
        countdownManager.three = Make("3", countdown, false);
        countdownManager.two = Make("2", countdown, false);
        countdownManager.one = Make("1", countdown, false);
        countdownManager.go = Make("Go", countdown, false);
        Clip(countdown, true, (1f, "enableTwo"), (2f, "enableOne"), (3f, "enableGo"), (4f, "disableGo"));

        game.tutorial_1 = Panel("Tutorial1");
        game.tutorial_2 = Panel("Tutorial2");
        game.tutorial_3 = Panel("Tutorial3");
        var tutorialFunc = game.tutorial_1.AddComponent<timeScaleFuncCal>();
        tutorialFunc.showObject = game.tutorial_2;
        Press("OK", game.tutorial_1, tutorialFunc.hideThisGameObject, tutorialFunc.showOtherGameObject);

        ui.rewarded_status = Label("RewardedStatus", canvas);
        ui.coinUpdateArr = coinLabels.ToArray();

        ui.totalCarsGaraj = new GameObject[Cars];
        ui.totalCarsGamePlay = new GameObject[Cars];
        for (int i = 0; i < Cars; i++)
        {
            ui.totalCarsGaraj[i] = Make("GarageCar" + (i + 1), null, i == 0);
            ui.totalCarsGamePlay[i] = PlayableCar("Car" + (i + 1));
        }

        ui.startingPoint = new Transform[Levels];
        ui.endingPoint = new Transform[Levels];
        ui.CheckPoints = new Transform[Levels - 5];
        for (int i = 0; i < Levels; i++)
        {
            var start = Make("Start" + (i + 1), null, false, new Vector3(i * 100, 0, 0));
            start.transform.rotation = Quaternion.Euler(0, i * 10, 0);
            ui.startingPoint[i] = start.transform;
            var end = Make("Parking", null, false, new Vector3(i * 100, 0, 60));
            end.AddComponent<FinishManager>();
            ui.endingPoint[i] = end.transform;
            var scenery = Make("Scenery" + (i + 1), null, false, new Vector3(i * 100, 0, 0));
            var obstacle = Make("Obstacle", scenery, true, new Vector3(i * 100 + 4, 0, 20));
            obstacle.AddComponent<Obstacle>();
            obstacle.AddComponent<Collider>();
            if (i >= 5)
            {
                var checkPoint = Make("CheckPoint", scenery, true, new Vector3(i * 100, 0, 30));
                checkPoint.AddComponent<CheckPoint_Trigger>();
                ui.CheckPoints[i - 5] = checkPoint.transform;
            }
            typeof(UI_Manager).GetField("Enviroment_L" + (i + 1)).SetValue(ui, new[] { scenery });
        }
    }

    GameObject PlayableCar(string name)
    {
        var car = Make(name, null, false);
        car.AddComponent<RCCCarControllerV2>();
        car.AddComponent<Collider>();
        for (int w = 0; w < 4; w++)
            Make("Wheel" + (w + 1), car, true, new Vector3(w % 2 == 0 ? -1 : 1, 0, w < 2 ? 1.5f : -1.5f)).AddComponent<WheelCollider>();
        var cameras = Make("Camera's", car);
        var intro = Make("IntroCamera", cameras, false, new Vector3(0, 3, -8));
        intro.AddComponent<rotateAround>().onlyLockAT = true;
        Clip(intro, false, (0f, "carCanControlFalse"), (3f, "DisableAnimator"));
        intro.AddComponent<startCameraAnimatorManager>();
        Make("FollowCamera", cameras, false, new Vector3(0, 5, -10)).AddComponent<SmoothFollow>();
        Make("FreeCamera", cameras, false, new Vector3(0, 3, -8)).AddComponent<MoveCamera>();
        Make("CameraRotate", car, false, new Vector3(6, 3, 0)).AddComponent<rotateAround>();
        Make("BackCamera", car, false, new Vector3(0, 2, 4));
        return car;
    }

    static GameObject Make(string name, GameObject parent, bool active = true, Vector3 position = default)
    {
        var go = new GameObject(name);
        go.transform.parent = parent?.transform;
        go.transform.position = position;
        go.SetActive(active);
        return go;
    }

    GameObject Panel(string name, bool active = false)
    {
        var panel = Make(name, canvas, active);
        panels.Add(panel);
        return panel;
    }

    Button Press(string name, GameObject parent, params UnityAction[] onClick)
    {
        var button = Make(name, parent).AddComponent<Button>();
        foreach (var call in onClick) button.onClick.AddListener(call);
        buttons.Add(button);
        return button;
    }

    Slider Slide(string name, GameObject parent, float min, float max, float value)
    {
        var slider = Make(name, parent).AddComponent<Slider>();
        slider.minValue = min;
        slider.maxValue = max;
        slider.value = value;
        sliders.Add(slider);
        return slider;
    }

    static Text Label(string name, GameObject parent)
    {
        return Make(name, parent).AddComponent<Text>();
    }

    /// <summary>A hidden object that, once shown, hides itself after the delay through a timeScaleFuncCal clip event.</summary>
    static GameObject SelfHiding(string name, GameObject parent, float delay)
    {
        var go = Make(name, parent, false);
        go.AddComponent<timeScaleFuncCal>();
        Clip(go, true, (delay, "hideThisGameObject"));
        return go;
    }

    static void Clip(GameObject go, bool enabled, params (float, string)[] events)
    {
        var animator = go.AddComponent<Animator>();
        animator.clip = events;
        animator.enabled = enabled;
    }
}
