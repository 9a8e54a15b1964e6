/*
 * Drives the game's menu and in-level UI: it shows and hides panels, places the chosen car at a
 * level's start or checkpoint, switches each level's environment objects on and off, runs a timed
 * loading screen, and routes purchase, reward and rate-us buttons. Button handlers call paired
 * _show/_hide methods, which also switch ad banners through AdsManager and cancel delayed ad calls
 * scheduled with Invoke. Progress and ownership live in GameManager, where a level or car status
 * of 1 means unlocked or owned. Car control goes through RCCCarControllerV2 and cameras through
 * UI_Controller. selectedCar must be set by the play or garage buttons before the gameplay, pause,
 * fail, complete and loading methods run, because they use it directly.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Needs a Canvas on the same GameObject, because garaj_show, garaj_hide and the coin purchase
/// methods switch that Canvas's render mode through GetComponent&lt;Canvas&gt;().
/// </summary>
public class UI_Manager : MonoBehaviour {


    //panels
    [HideInInspector] public GameObject mainMenu_Panel;
    [HideInInspector] public GameObject setting_Panel;
    [HideInInspector] public GameObject pause_Panel;
    [HideInInspector] public GameObject fail_Panel;
    [HideInInspector] public GameObject rewarded_Panel;
    [HideInInspector] public GameObject complete_Panel;
    [HideInInspector] public GameObject level_Selection_Panel;
    [HideInInspector] public GameObject garaj_Panel;
    [HideInInspector] public GameObject quit_Panel;
    [HideInInspector] public GameObject credit;
    /// <summary>
    /// Its activeSelf is reported by statusOfActive_coinPanel, and showing or hiding it flips the
    /// canvas render mode while the garage is open.
    /// </summary>
    [HideInInspector] public GameObject coinPurchase_Panel;
    [HideInInspector] public GameObject inApp_Panel;

    /// <summary>
    /// In-level HUD. It is hidden whenever a pause, fail, complete, rewarded or loading screen
    /// takes over, and it is shown again by gamePlay_show.
    /// </summary>
    public GameObject gamePlay_Canvas;
    [HideInInspector] public GameObject startUp_Panel;
    /// <summary>
    /// Shown by showLoading. It is hidden at the end of the loading coroutine, or by any show
    /// method that calls hideLoading.
    /// </summary>
    [HideInInspector] public GameObject loading_Panel;
  

   

    //buttons
    [HideInInspector] public Slider sound_slider;
    [HideInInspector] public Slider music_slider;
    /// <summary>
    /// Indexed by level number. levelBtnManage looks for a child named "lock" on each button from
    /// index 1 onwards.
    /// </summary>
    [HideInInspector] public Button[] levelBtns;

    /// <summary>
    /// Static, so the garage choice is shared by every UI_Manager instance and kept while the app
    /// runs. It indexes totalCarsGaraj, totalCarsGamePlay and the three stat arrays in parallel.
    /// </summary>
    private static int currentCarIndex = 0;

    private GameObject rotatingCamera;
    
    //startPonits and Ending Points
    [HideInInspector] public Transform[] startingPoint;
    /// <summary>
    /// startingPoint and endingPoint are indexed by level number. removeStarting_EndingPoint reads
    /// endingPoint[i] for every index of startingPoint, so endingPoint must be at least as long.
    /// </summary>
    [HideInInspector] public Transform[] endingPoint;

    /// <summary>
    /// The array named Enviroment_Ln belongs to level index n-1, so Enviroment_L1 is level 0 and
    /// Enviroment_L25 is level 24, matching the switch cases in loadLevel and
    /// hideCurrentEnviroment.
    /// </summary>
    [HideInInspector] public GameObject[] Enviroment_L1;
    [HideInInspector] public GameObject[] Enviroment_L2;
    [HideInInspector] public GameObject[] Enviroment_L3;
    [HideInInspector] public GameObject[] Enviroment_L4;
    [HideInInspector] public GameObject[] Enviroment_L5;
    [HideInInspector] public GameObject[] Enviroment_L6;
    [HideInInspector] public GameObject[] Enviroment_L7;
    [HideInInspector] public GameObject[] Enviroment_L8;
    [HideInInspector] public GameObject[] Enviroment_L9;
    [HideInInspector] public GameObject[] Enviroment_L10;
    [HideInInspector] public GameObject[] Enviroment_L11;
    [HideInInspector] public GameObject[] Enviroment_L12;
    [HideInInspector] public GameObject[] Enviroment_L13;
    [HideInInspector] public GameObject[] Enviroment_L14;
    [HideInInspector] public GameObject[] Enviroment_L15;
    [HideInInspector] public GameObject[] Enviroment_L16;
    [HideInInspector] public GameObject[] Enviroment_L17;
    [HideInInspector] public GameObject[] Enviroment_L18;
    [HideInInspector] public GameObject[] Enviroment_L19;
    [HideInInspector] public GameObject[] Enviroment_L20;
    [HideInInspector] public GameObject[] Enviroment_L21;
    [HideInInspector] public GameObject[] Enviroment_L22;
    [HideInInspector] public GameObject[] Enviroment_L23;
    [HideInInspector] public GameObject[] Enviroment_L24;
    [HideInInspector] public GameObject[] Enviroment_L25;

    //gamePlay Cars and garaj cars
    [HideInInspector] public GameObject[] totalCarsGaraj;
    /// <summary>
    /// totalCarsGaraj holds the models shown in the garage and totalCarsGamePlay the drivable cars.
    /// Both are read at currentCarIndex, so entry i in each must be the same car.
    /// </summary>
    [HideInInspector] public GameObject[] totalCarsGamePlay;

    //gamePlay_Cars_sliders
    [HideInInspector] public int[] slider_Speed;
    /// <summary>
    /// These arrays and slider_Speed are read at currentCarIndex whenever the garage changes car,
    /// so each needs an entry for every garage car.
    /// </summary>
    [HideInInspector] public int[] slider_handling;
    [HideInInspector] public int[] slider_break;

    //garaj_sliders
    [HideInInspector] public Slider speed_Garaj_Slider;
    [HideInInspector] public Slider handling_Garaj_Slider;
    [HideInInspector] public Slider break_Garaj_Slider;

    //garaj purchase
    [HideInInspector] public GameObject carLockObj;
    /// <summary>
    /// Shows GameManager's price for the current car. setCarPrice refreshes it only when the garage
    /// lands on a car that is not owned.
    /// </summary>
    [HideInInspector] public Text carPrice;

    [HideInInspector] public GameObject camera_UI_Render; //render Mode ScreenSpace-Camera to Render the Cars
    /// <summary>
    /// Every Text here gets the same coin total from setCoinUpdateText.
    /// </summary>
    [HideInInspector] public Text[] coinUpdateArr;

    // loading variables
    [HideInInspector] public Text loadingText;
    /// <summary>
    /// The loading coroutine sets values 0 to 100, and the slider clamps anything above its
    /// maximum, so the bar fills exactly only when the maximum is 100.
    /// </summary>
    [HideInInspector] public Slider loadingSlider;
    /// <summary>
    /// Opened by both the menu rate button and RateUsShow.
    /// </summary>
    public string rateusUrl;

    /// <summary>
    /// Indexed by currentLevel - 5: level 5 uses element 0 and level 24 uses element 19.
    /// rewarded_Panel_show offers the checkpoint continue only above level 4, which keeps the index
    /// at 0 or more.
    /// </summary>
    [HideInInspector] public Transform[] CheckPoints;

    /// <summary>
    /// Its text and colour are set by updateStatus_rewarded_status when no rewarded video can be
    /// shown.
    /// </summary>
    [HideInInspector]public Text rewarded_status;
   /// <summary>
   /// The car being driven. playBtnClicked_menu and nextBtnClicked_garaj set it from
   /// totalCarsGamePlay, using element 0 when the current car is not owned.
   /// </summary>
   [HideInInspector] public GameObject selectedCar;

    /// <summary>
    /// Captured from the controller's reverseGear flag when pausing, because pausing clears that
    /// flag. Resuming uses it to restore the gear.
    /// </summary>
    private bool isForwardGear = true;
   

    /// <summary>
    /// Set in Awake. A later UI_Manager would overwrite it.
    /// </summary>
    public static UI_Manager instance;

    /// <summary>
    /// Shown from complete_show after level index 3 until the player has rated.
    /// </summary>
    public GameObject rateUspanel;
    public GameObject Main_canvas;
   

    void Awake() {
        // Assigned in Awake so that other scripts' Start methods can already reach
        // UI_Manager.instance.
        instance = this;
    }

    // Use this for initialization
    void Start() {

        // The settings sliders start at the volumes held in sound_Manager's static fields.
        sound_slider.value = sound_Manager.soundVol;
        music_slider.value = sound_Manager.musicVol;

        // Hides the lock icons of levels already unlocked when the scene starts.
        levelBtnManage();
    }  
    

    // Update is called once per frame
    void Update() {

    }


    #region btns
    /// <summary>
    /// Opening settings swaps the top banners for the native banner. backBtnClicked_setting
    /// reverses these three ad calls.
    /// </summary>
    public void settingBtnClicked_menu() {
        setting_show();
        AdsManager.Instance.HideBanner();
        AdsManager.Instance.HideBannerAsNative_AdmobtopRight();
        AdsManager.Instance.ShowBannerAsNative_Admob();
    }

    public void backBtnClicked_setting() {
        setting_hide();
        AdsManager.Instance.HideBannerAsNative_Admob();
        AdsManager.Instance.ShowBannerAsNative_AdmobtopRight();
        AdsManager.Instance.ShowBannerAtTopLeft();
    }

    /// <summary>
    /// The garage hides both banners and shows none. backBtnckClicked_garaj restores the top-right
    /// and top-left banners.
    /// </summary>
    public void garajBtnClicked_menu() {
        garaj_show();
        AdsManager.Instance.HideBanner();
        AdsManager.Instance.HideBannerAsNative_AdmobtopRight();
    }

    public void backBtnckClicked_garaj() {
        garaj_hide();
        AdsManager.Instance.ShowBannerAsNative_AdmobtopRight();
        AdsManager.Instance.ShowBannerAtTopLeft();
    }

    /// <summary>
    /// Picks the car to drive: the current garage car if GameManager reports status 1, otherwise
    /// car 0, so a browsed but locked car is never driven. Example: currentCarIndex 3 with status 0
    /// yields totalCarsGamePlay[0].
    /// </summary>
    public void playBtnClicked_menu() {
        if (GameManager.instance.getCarStatus(currentCarIndex) == 1) {
            selectedCar = totalCarsGamePlay[currentCarIndex]; 

        }
        else {
            selectedCar = totalCarsGamePlay[0];
        }
        level_show();
        AdsManager.Instance.HideBanner();
        AdsManager.Instance.HideBannerAsNative_AdmobtopRight();
        AdsManager.Instance.ShowBannerAsNative_Admob();

    }

    /// <summary>
    /// Leaving level selection restores the menu's top banners and hides the native one, the
    /// reverse of playBtnClicked_menu's ad calls.
    /// </summary>
    public void backBtnClicked_level() {
        level_hide();
        AdsManager.Instance.ShowBannerAsNative_AdmobtopRight();
        AdsManager.Instance.ShowBannerAtTopLeft();
        AdsManager.Instance.HideBannerAsNative_Admob();
    }

    public void backBtnClicked_quit() {
        quit_hide();
    }

    public void rateUsBtnClicked_menu() {
         Application.OpenURL(rateusUrl);
    }


    public void shareBtnClicked_menu() {

    }

    /// <summary>
    /// Returns to the run like resume, but skips restoring the gear, so reverseGear stays cleared
    /// as pauseBtnClicked_gamePlay left it.
    /// </summary>
    public void backBtnClicked_pause() {
        pause_hide();

        gamePlay_show();
    }
    /// <summary>
    /// Back on the fail and complete screens follows the same route as their main menu buttons,
    /// through the loading screen.
    /// </summary>
    public void backBtnClicked_fail() {
        mainMenuBtnClicked_fail();
    }
    public void backBtnClicked_complete() {
        mainMenuBtnClicked_complete();
    }

    /// <summary>
    /// Passes the raw slider value, in the slider's own range, to sound_Manager.
    /// </summary>
    public void valueChangeSlider_sound() {
        sound_Manager.instance.soundVolChange(sound_slider.value);
    }

    public void valueChangeSlider_music() {
        sound_Manager.instance.musicVolChange(music_slider.value);

    }

    /// <summary>
    /// Restores the gear captured in pauseBtnClicked_gamePlay, because pausing set reverseGear to
    /// false. pause_hide runs first, and its timeScaleOne call asks the controller to allow control
    /// again.
    /// </summary>
    public void resumeBtnClicked_pause() {
        pause_hide();
        gamePlay_show();
        if (isForwardGear) {
            RCCCarControllerV2.instance.SetForwareGare();
        }
        else {
            RCCCarControllerV2.instance.SetReverseGare();
        }
        AdsManager.Instance.HideBanner();
        AdsManager.Instance.HideBannerAsNative_Admob();
    }

    /// <summary>
    /// Restarts the current level in place without the loading screen. loadLevel moves the car back
    /// to the level's starting point and re-shows that level's environment.
    /// </summary>
    public void restartBtnClicked_pause() {
        selectedCar.SetActive(false);
        pause_hide();
        gamePlay_hide();
        loadLevel(GameManager.currentLevel);
        GameManager.instance.setGameFail(false);
        AdsManager.Instance.HideBanner();
        AdsManager.Instance.HideBannerAsNative_Admob();
        AdsManager.Instance.HideBannerAsNative_AdmobtopRight();
    }

    /// <summary>
    /// The name "mainMenu_pause" makes the loading coroutine call
    /// mainMenuBtnClickedWithLoading_pause when the bar finishes. The level argument 0 is not read
    /// on that branch.
    /// </summary>
    public void mainMenuBtnClicked_pause() {
        
        selectedCar.SetActive(false);
        showLoading("mainMenu_pause", 0, true);

        pause_hide();
        AdsManager.Instance.ShowBannerAtTopLeft();
        AdsManager.Instance.ShowBannerAsNative_Admob();

    }

    /// <summary>
    /// Completion step for the pause-to-menu loading, called from the loading coroutine rather than
    /// from a button.
    /// </summary>
    public void mainMenuBtnClickedWithLoading_pause() {
        pause_hide();
        hideGamePlay_showMenu();
        mainMenu_show();

        selectedCar.SetActive(false);
    }

    /// <summary>
    /// Reloads the current level from its start. triggerAvailable is cleared so a checkpoint
    /// reached in the failed run no longer counts, and the rewarded panel is closed in case the
    /// retry came from there.
    /// </summary>
    public void tryAgainBtnClicked_fail() {


        selectedCar.SetActive(false);
        rewarded_Panel.SetActive(false);
        GameManager.instance.setGameFail(false);
        CheckPoint_Trigger.triggerAvailable = false;
        fail_hide();
        gamePlay_hide();
        loadLevel(GameManager.currentLevel);



    }
 
    /// <summary>
    /// Leaves a failed run for the main menu through the loading screen. The -1 level is only
    /// checked on the loadLevel branch, so it has no effect here.
    /// </summary>
    public void mainMenuBtnClicked_fail() {

        fail_hide();
        selectedCar.SetActive(false);
        showLoading("mainMenu_fail", -1, true);

        GameManager.instance.setGameFail(false);
    }


    /// <summary>
    /// Continues from the checkpoint only when ShowRewardedVideo returns true. The continue is
    /// granted from that return value alone, right after the call.
    /// </summary>
    public void RewardedBtnclick_GamePlay() {
        if (AdsManager.Instance.ShowRewardedVideo()) {
            checkPointToContinue_fail();
        }
        else {
            updateStatus_rewarded_status("No video available", Color.red);
        }
    }
    /// <summary>
    /// The menu variant grants coins instead of a continue; see Show_Rewarded_Video.
    /// </summary>
    public void RewardedBtnclick_Menu() {
        Show_Rewarded_Video();
    }

    /// <summary>
    /// Reloads through tryAgainBtnClicked_fail, which places the car at the start and clears
    /// triggerAvailable, then sets triggerAvailable again and moves the car to its checkpoint. This
    /// order matters: loadLevel's own placement would otherwise overwrite the checkpoint pose.
    /// Example: level 7 uses CheckPoints[2], raised by 0.1 units.
    /// </summary>
    public void checkPointToContinue_fail() {
        
        tryAgainBtnClicked_fail();
        CheckPoint_Trigger.triggerAvailable = true;
        selectedCar.SetActive(false);
        selectedCar.transform.position = new Vector3(CheckPoints[GameManager.currentLevel - 5].position.x, CheckPoints[GameManager.currentLevel - 5].position.y + .1f, CheckPoints[GameManager.currentLevel - 5].position.z);
        selectedCar.transform.rotation = CheckPoints[GameManager.currentLevel - 5].rotation;
        selectedCar.SetActive(true);
    }

    /// <summary>
    /// Completion step for the fail-to-menu loading, run by the loading coroutine.
    /// </summary>
    private void mainMenuBtnClickedWithLoading_fail() {
        fail_hide();
        hideGamePlay_showMenu();
        mainMenu_show();
        selectedCar.SetActive(false);
    }

    /// <summary>
    /// Goes straight to level selection over the main menu without a loading screen and hides the
    /// finished level's environment. complete_show has already hidden gamePlay_Canvas.
    /// </summary>
    public void nextBtnClicked_complete() {
        complete_hide();
        mainMenu_show();
        level_show();
        selectedCar.SetActive(false);
        hideCurrentEnviroment(GameManager.currentLevel);
    }

    /// <summary>
    /// Replays the finished level immediately. loadLevel hides and then re-shows the same
    /// environment, so it ends up active.
    /// </summary>
    public void retryBtnClicked_complete() {
        selectedCar.SetActive(false);
        complete_hide();
        gamePlay_hide();
        loadLevel(GameManager.currentLevel);
        GameManager.instance.setGameFail(false);
    }

    /// <summary>
    /// Hides the finished level's environment before loading starts, so the completion step only
    /// has to switch panels.
    /// </summary>
    public void mainMenuBtnClicked_complete() {
        complete_hide();
        selectedCar.SetActive(false);
        showLoading("mainMenu_complete", -1, true);
        hideCurrentEnviroment(GameManager.currentLevel);
    }

    /// <summary>
    /// Completion step for the complete-to-menu loading, run by the loading coroutine.
    /// </summary>
    private void mainMenuBtnClickedWithLoading_complete() {
        hideGamePlay_showMenu();
        complete_hide();
        mainMenu_show();

        
        selectedCar.SetActive(false);
    }

    public void showStartUpPanel() {
        startUp_Panel.SetActive(true);
    }

    /// <summary>
    /// Opens only levels whose GameManager status is 1; clicking a locked level does nothing. The
    /// level number travels through showLoading into the coroutine, which calls loadLevel once the
    /// bar reaches 100.
    /// </summary>
    public void levelBtnClicked(int level) {
        if (GameManager.instance.getLevelStatus(level) == 1) {
            showLoading("loadLevel", level, true);
            level_hide();
            mainMenu_hide();
        }
    }

    /// <summary>
    /// Sets up a run: it places the car, shows only this level's markers, hides the previous
    /// environment, resets control and gear, closes the menus and shows the new environment. Every
    /// banner is hidden at the end.
    /// </summary>
    private void loadLevel(int level) {
        
        // The car is inactive while it is moved and turned, so it is enabled again already at the
        // new pose. The 0.1 lift places it just above the start marker.
        selectedCar.SetActive(false);
        selectedCar.transform.position = new Vector3(startingPoint[level].position.x, startingPoint[level].position.y + .1f, startingPoint[level].position.z);
        selectedCar.transform.rotation = startingPoint[level].rotation;
        selectedCar.SetActive(true);
        UI_Controller.instance.setStartCameraRotationEnable();
        // Every start and end marker is hidden before only this level's pair is shown.
        removeStarting_EndingPoint();
        startingPoint[level].gameObject.SetActive(true);
        endingPoint[level].gameObject.SetActive(true);
        FinishManager.instance.setWheelColliderForPlayer();
        //hide previous Level Enviroment
        hideCurrentEnviroment(GameManager.currentLevel);
        // Control is switched off and the gear set to forward for the new run. Nothing in this
        // method turns control back on.
        RCCCarControllerV2.instance.canControl = false;

        RCCCarControllerV2.instance.SetForwareGare();


        // quit_hide inside this call shows banners, which is why the banner hides come after it at
        // the end of the method.
        hideMenu_showGamePlay();
        UI_Controller.instance.setGearSliderValue(0);
        GameManager.instance.setGameFail(false);
        // The first tutorial runs only on level 0, when the saved "tutorial" key is 0 (its value
        // when never saved) and GameManager's tut_1_done is false.
        if (level == 0 && PlayerPrefs.GetInt("tutorial") == 0) {
            if (GameManager.tut_1_done == false)
                GameManager.instance.show_Tutorial_1();
            
        }
        // currentLevel still holds the previous level until this line, which is why
        // hideCurrentEnviroment above hides the old level's objects. Assigning earlier would hide
        // the new level instead and leave the old one active.
        GameManager.currentLevel = level;
        // Level n activates Enviroment_L(n+1). A level outside 0 to 24 matches no case, so no
        // environment is shown. If the new level equals the previous one, its objects were hidden
        // above and are shown again here.
        switch (level) {
            case 0:
                for (int i = 0; i < Enviroment_L1.Length; i++) {
                    Enviroment_L1[i].SetActive(true);
                }
                break;
            case 1:
                for (int i = 0; i < Enviroment_L2.Length; i++) {
                    Enviroment_L2[i].SetActive(true);
                }
                break;
            case 2:
                for (int i = 0; i < Enviroment_L3.Length; i++) {
                    Enviroment_L3[i].SetActive(true);
                }
                break;
            case 3:
                for (int i = 0; i < Enviroment_L4.Length; i++) {
                    Enviroment_L4[i].SetActive(true);
                }
                break;
            case 4:
                for (int i = 0; i < Enviroment_L5.Length; i++) {
                    Enviroment_L5[i].SetActive(true);
                }
                break;
            case 5:
                for (int i = 0; i < Enviroment_L6.Length; i++) {
                    Enviroment_L6[i].SetActive(true);
                }
                break;
            case 6:
                for (int i = 0; i < Enviroment_L7.Length; i++) {
                    Enviroment_L7[i].SetActive(true);
                }
                break;
            case 7:
                for (int i = 0; i < Enviroment_L8.Length; i++) {
                    Enviroment_L8[i].SetActive(true);
                }
                break;
            case 8:
                for (int i = 0; i < Enviroment_L9.Length; i++) {
                    Enviroment_L9[i].SetActive(true);
                }
                break;
            case 9:
                for (int i = 0; i < Enviroment_L10.Length; i++) {
                    Enviroment_L10[i].SetActive(true);
                }
                break;
            case 10:
                for (int i = 0; i < Enviroment_L11.Length; i++) {
                    Enviroment_L11[i].SetActive(true);
                }
                break;
            case 11:
                for (int i = 0; i < Enviroment_L12.Length; i++) {
                    Enviroment_L12[i].SetActive(true);
                }
                break;
            case 12:
                for (int i = 0; i < Enviroment_L13.Length; i++) {
                    Enviroment_L13[i].SetActive(true);
                }
                break;
            case 13:
                for (int i = 0; i < Enviroment_L14.Length; i++) {
                    Enviroment_L14[i].SetActive(true);
                }
                break;
            case 14:
                for (int i = 0; i < Enviroment_L15.Length; i++) {
                    Enviroment_L15[i].SetActive(true);
                }
                break;
            case 15:
                for (int i = 0; i < Enviroment_L16.Length; i++) {
                    Enviroment_L16[i].SetActive(true);
                }
                break;
            case 16:
                for (int i = 0; i < Enviroment_L17.Length; i++) {
                    Enviroment_L17[i].SetActive(true);
                }
                break;
            case 17:
                for (int i = 0; i < Enviroment_L18.Length; i++) {
                    Enviroment_L18[i].SetActive(true);
                }
                break;
            case 18:
                for (int i = 0; i < Enviroment_L19.Length; i++) {
                    Enviroment_L19[i].SetActive(true);
                }
                break;
            case 19:
                for (int i = 0; i < Enviroment_L20.Length; i++) {
                    Enviroment_L20[i].SetActive(true);
                }
                break;
            case 20:
                for (int i = 0; i < Enviroment_L21.Length; i++) {
                    Enviroment_L21[i].SetActive(true);
                }
                break;
            case 21:
                for (int i = 0; i < Enviroment_L22.Length; i++) {
                    Enviroment_L22[i].SetActive(true);
                }
                break;
            case 22:
                for (int i = 0; i < Enviroment_L23.Length; i++) {
                    Enviroment_L23[i].SetActive(true);
                }
                break;
            case 23:
                for (int i = 0; i < Enviroment_L24.Length; i++) {
                    Enviroment_L24[i].SetActive(true);
                }
                break;
            case 24:
                for (int i = 0; i < Enviroment_L25.Length; i++) {
                    Enviroment_L25[i].SetActive(true);
                }
                break;
        }
        AdsManager.Instance.HideBannerAsNative_Admob();
        AdsManager.Instance.HideBanner();
        AdsManager.Instance.HideBannerAsNative_AdmobtopRight();
    }

    /// <summary>
    /// Cycles forward through the garage cars with wraparound: with 6 cars, index 5 goes to 0. The
    /// stat sliders refresh from the parallel arrays, and a car that is not owned shows the lock
    /// overlay with its price.
    /// </summary>
    public void nextVehicleBtnClicked() {
        totalCarsGaraj[currentCarIndex].SetActive(false);
        if (currentCarIndex == totalCarsGaraj.Length - 1) {
            currentCarIndex = 0;
        }
        else {
            currentCarIndex++;
        }
        totalCarsGaraj[currentCarIndex].SetActive(true);
        speed_Garaj_Slider.value = slider_Speed[currentCarIndex];
        handling_Garaj_Slider.value = slider_handling[currentCarIndex];
        break_Garaj_Slider.value = slider_break[currentCarIndex];
        if(GameManager.instance.getCarStatus(currentCarIndex) == 1) {
            carLockObj.SetActive(false);
        }
        else {
            carLockObj.SetActive(true);
            setCarPrice();
        }
    }

    /// <summary>
    /// Mirror of nextVehicleBtnClicked: index 0 wraps to the last car, for example 0 to 5 with 6
    /// cars.
    /// </summary>
    public void previousVehicleBtnClicked() {
        totalCarsGaraj[currentCarIndex].SetActive(false);
        if (currentCarIndex == 0) {
            currentCarIndex = totalCarsGaraj.Length - 1;
        }
        else {
            currentCarIndex--;
        }
        totalCarsGaraj[currentCarIndex].SetActive(true);
        speed_Garaj_Slider.value = slider_Speed[currentCarIndex];
        handling_Garaj_Slider.value = slider_handling[currentCarIndex];
        break_Garaj_Slider.value = slider_break[currentCarIndex];

        if (GameManager.instance.getCarStatus(currentCarIndex) == 1) {
            carLockObj.SetActive(false);
        }
        else {
            carLockObj.SetActive(true);
            setCarPrice();
        }
    }

    /// <summary>
    /// Turns on the Animator of the startup panel's first child, which must carry one, and plays
    /// the engine sound.
    /// </summary>
    public void startEnginBtnClicked_startUp() {
        startUp_Panel.transform.GetChild(0).GetComponent<Animator>().enabled = true;
        sound_Manager.instance.startEnginSound_play();
    }
    public void noBtnClicked_quit() {
        quit_hide();
    }

    public void yesBtnClicked_quit() {
             Application.Quit();
    }

    /// <summary>
    /// An owned car becomes selectedCar and the flow moves from the garage to level selection. A
    /// car that is not owned makes car 0 selectedCar and leaves the garage open.
    /// </summary>
    public void nextBtnClicked_garaj() {
        if (GameManager.instance.getCarStatus(currentCarIndex) == 1) {
            selectedCar = totalCarsGamePlay[currentCarIndex];
            level_show();
            garaj_hide();
        }
        else {
            selectedCar = totalCarsGamePlay[0];
        }
        AdsManager.Instance.ShowBannerAsNative_Admob();
    }

    /// <summary>
    /// Saves the current gear before clearing reverseGear and disabling control, so
    /// resumeBtnClicked_pause can restore it.
    /// </summary>
    public void pauseBtnClicked_gamePlay() {
        pause_show();
        if(RCCCarControllerV2.instance.reverseGear) {
            isForwardGear = false;
        }
        else {
            isForwardGear = true;
        }
        RCCCarControllerV2.instance.canControl = false;
        RCCCarControllerV2.instance.reverseGear = false;
        

    }

    /// <summary>
    /// Does not change Time.timeScale. It only calls the controller's canControlFalse with 0.2.
    /// </summary>
    public void timeScaleZero() {
        RCCCarControllerV2.instance.canControlFalse(0.2f);
    }

    /// <summary>
    /// Re-enables car control only while selectedCar is active. Hiding a panel during loading,
    /// after showLoading has deactivated the car, therefore leaves control off.
    /// </summary>
    public void timeScaleOne() {
        if (selectedCar.activeSelf) {

            RCCCarControllerV2.instance.canControlTrue(0.0f);
        }
    }

    /// <summary>
    /// purchaseCar receives the current car's price and reports success. On failure the coin
    /// purchase panel opens instead.
    /// </summary>
    public void purchaseCarBtnClicked_Garaj() {
        if(GameManager.instance.purchaseCar(currentCarIndex, GameManager.instance.getCarPrice(currentCarIndex))) {
            carLockObj.SetActive(false);
        }
        else {
            coinPurchase_show();

        }
    }

    public void carPurchaseLockObj_false() {
        carLockObj.SetActive(false);
    }


    public void setCarPrice() {
        carPrice.text = GameManager.instance.getCarPrice(currentCarIndex).ToString();
    }

    
    #endregion btns

    //shows the panels
    #region  panels
    public void mainMenu_show() {
        mainMenu_Panel.SetActive(true);

        // Returning to the menu clears triggerAvailable, so a checkpoint from the last run cannot
        // be used in the next level.
        CheckPoint_Trigger.triggerAvailable = false;
        AdsManager.Instance.ShowBannerAtTopLeft();
        AdsManager.Instance.ShowBannerAsNative_AdmobtopRight();
        AdsManager.Instance.HideBannerAsNative_Admob();

    }

    public void mainMenu_hide() {
        mainMenu_Panel.SetActive(false);
    }

    public void setting_show() {
        setting_Panel.SetActive(true);
    }

    public void setting_hide() {
        setting_Panel.SetActive(false);
    }

    public void pause_show() {
        pause_Panel.SetActive(true);
        gamePlay_hide();
        complete_Panel.SetActive(false);
        fail_hide();
        hideLoading();
        GameManager.instance.msgNotification.gameObject.SetActive(false);


        // The pause ads and the control cut-off in pauseads run 0.5 seconds later. pause_hide
        // cancels that call, so a quick resume skips both.
        Invoke("pauseads", 0.5f);
     
    }
    void pauseads() {
        AdsManager.Instance.ShowBannerAtTopLeft();

        AdsManager.Instance.ShowBannerAsNative_Admob();


        AdsManager.Instance.PauseAd_Unity_Heyzapp_admob_applovin_Startapp();
      

        // Control is disabled here, after the delay, not when the pause panel opens.
        timeScaleZero();
    }
    public void pause_hide() {
        // Stops a pending pauseads, so leaving pause within 0.5 seconds shows no pause ad.
        CancelInvoke("pauseads");
        timeScaleOne();
       pause_Panel.SetActive(false);
        AdsManager.Instance.HideBannerAsNative_Admob();
        AdsManager.Instance.HideBanner();
        AdsManager.Instance.HideBannerAsNative_AdmobtopRight();
    }

    /// <summary>
    /// Ends a run on the fail screen. It closes the other run panels, activates the car's
    /// CameraRotate child (the car must have a child of that name) and schedules the fail ads 0.5
    /// seconds later.
    /// </summary>
    public void fail_show() {
        
        fail_Panel.SetActive(true);
        rewarded_Panel.SetActive(false);
        complete_hide();
        pause_hide();
        gamePlay_hide();
        hideLoading();
        hideLoading();
        selectedCar.transform.Find("CameraRotate").gameObject.SetActive(true);
        Invoke("failads", 0.5f);
    }
    void failads() {
        AdsManager.Instance.ShowBannerAtTopLeft();

        AdsManager.Instance.ShowBannerAsNative_Admob();
        AdsManager.Instance.FailAd_Heyzapp_Admob_Unity_Applovin_Startapp();
    }
    /// <summary>
    /// Also used by gamePlay_show, pause_show and showLoading to make sure the fail panel is
    /// closed. It deactivates CameraRotate and cancels pending fail ads.
    /// </summary>
    public void fail_hide() {
        CancelInvoke("failads");
        fail_Panel.SetActive(false);
        timeScaleOne();
        selectedCar.transform.Find("CameraRotate").gameObject.SetActive(false);
        AdsManager.Instance.HideBannerAsNative_Admob();
        AdsManager.Instance.HideBanner();
    }

    /// <summary>
    /// Pays the level reward and unlocks the next level before deciding on the rate prompt. The
    /// prompt appears only if the saved "RateUs" key is 0 and the finished level index is 3; in
    /// every other case RateUshide shows the complete panel directly.
    /// </summary>
    public void complete_show() {
        fail_hide();
        pause_hide();
        gamePlay_hide();
        hideLoading();
        levelCompleteComparisionToUpgrade();       
     
              if (PlayerPrefs.GetInt("RateUs", 0) == 0)
        {
            if (GameManager.currentLevel == 3)
            {
                print("current Level = " + GameManager.currentLevel + "rate Us") ;
                rateUspanel.SetActive(true);
            }
            else
                RateUshide();
        }
        else
        {
            RateUshide();
        }
     
    }
    /// <summary>
    /// Both closing the prompt and rating lead to the complete panel and schedule its ads 0.5
    /// seconds later.
    /// </summary>
    public void RateUshide()
    {
        rateUspanel.SetActive(false);
        complete_Panel.SetActive(true);
        Invoke("compAds", 0.5f);
    }
    /// <summary>
    /// Saves RateUs as 1, so complete_show never prompts again. Declining through RateUshide saves
    /// nothing, so the prompt returns the next time level index 3 is completed.
    /// </summary>
    public void RateUsShow()
    {
       Application.OpenURL(rateusUrl);
        rateUspanel.SetActive(false);
        complete_Panel.SetActive(true);
        Invoke("compAds", 0.5f);
        PlayerPrefs.SetInt("RateUs", 1);
    }
    void compAds() {
        AdsManager.Instance.ShowBannerAtTopLeft();

        AdsManager.Instance.ShowBannerAsNative_Admob();

        AdsManager.Instance.CompleteAd_Unity_Admob_Applovin_StartAppIntertitial();
    }
    /// <summary>
    /// Cancels pending complete ads, deactivates CameraRotate and hands the view back to the car
    /// camera through UI_Controller.
    /// </summary>
    public void complete_hide() {
        CancelInvoke("compAds");
        complete_Panel.SetActive(false);
        timeScaleOne();
        selectedCar.transform.Find("CameraRotate").gameObject.SetActive(false);
        UI_Controller.instance.enableLastCarCamera();
        AdsManager.Instance.HideBannerAsNative_Admob();
        AdsManager.Instance.HideBanner();
    }

    public void credit_show() {
        credit.SetActive(true);
    }

    public void credit_hide() {
        credit.SetActive(false);
    }

    public void creditBtnClicked_mainMenu() {
        credit_show();
    }

    public void closeBtnClicked_credit() {
        credit_hide();
    }

  

    /// <summary>
    /// Writes the same total into every coin label, so all coin displays stay in step.
    /// </summary>
    public void setCoinUpdateText(int score) {
        for (int i = 0; i < coinUpdateArr.Length; i++) {
            coinUpdateArr[i].text = score.ToString();
        }
    }


    /// <summary>
    /// The native banner returns only if level selection is still open behind the coin panel;
    /// otherwise no banner is shown.
    /// </summary>
    public void closeBtnClicked_coinPurchase() {
        coinPurchase_hide();
        if (level_Selection_Panel.activeSelf)
        {
            AdsManager.Instance.HideBanner();
            AdsManager.Instance.ShowBannerAsNative_Admob();
        }
        else
        {
            AdsManager.Instance.HideBanner();
        }
        
    }

    /// <summary>
    /// Coin purchase replaces the native banner with a top banner.
    /// </summary>
    public void buyCoinBtnClicked() {
        coinPurchase_show();
        AdsManager.Instance.HideBannerAsNative_Admob();
        AdsManager.Instance.ShowBannerAtTop();
    }

    /// <summary>
    /// Refreshes the lock icons on every visit, because levels may have been unlocked since the
    /// last one.
    /// </summary>
    public void level_show() {
        level_Selection_Panel.SetActive(true);
        levelBtnManage();
        AdsManager.Instance.HideBanner();
        AdsManager.Instance.ShowBannerAsNative_Admob();

        AdsManager.Instance.HideBannerAsNative_AdmobtopRight();

    }

    public void level_hide() {
        level_Selection_Panel.SetActive(false);
    }

    /// <summary>
    /// The canvas uses ScreenSpaceCamera while the garage is open, and garaj_hide returns it to
    /// ScreenSpaceOverlay.
    /// </summary>
    public void garaj_show() {
        camera_UI_Render.SetActive(true);
        garaj_Panel.SetActive(true);
        GetComponent<Canvas>().renderMode = RenderMode.ScreenSpaceCamera;

    }

    public void garaj_hide() {
        camera_UI_Render.SetActive(false);
        garaj_Panel.SetActive(false);
        GetComponent<Canvas>().renderMode = RenderMode.ScreenSpaceOverlay;

    }

    /// <summary>
    /// Asking to quit swaps the top-right banner for the native one and triggers the quit ad.
    /// quit_hide reverses the banners.
    /// </summary>
    public void quit_show() {
        quit_Panel.SetActive(true);

        AdsManager.Instance.HideBannerAsNative_AdmobtopRight();
        AdsManager.Instance.ShowBannerAsNative_Admob();
        AdsManager.Instance.quitads();
    }

    public void quit_hide() {
        quit_Panel.SetActive(false);
        AdsManager.Instance.ShowBannerAsNative_AdmobtopRight();
        AdsManager.Instance.ShowBannerAtTopLeft();
        AdsManager.Instance.HideBannerAsNative_Admob();
    }

    /// <summary>
    /// Closes every overlay through its hide method, which also cancels that overlay's pending ad
    /// Invoke and calls timeScaleOne. MoveCamera.instance is checked for null before touch input is
    /// enabled.
    /// </summary>
    public void gamePlay_show() {
        gamePlay_Canvas.SetActive(true);
        FinishManager.instance.setWheelColliderForPlayer();
        pause_hide();
        hideLoading();
        fail_hide();
        complete_hide();
        if(MoveCamera.instance != null) {
            MoveCamera.instance.Enable_Touch();
        }
        AdsManager.Instance.HideBanner();
        AdsManager.Instance.HideBannerAsNative_Admob();
        AdsManager.Instance.HideBannerAsNative_AdmobtopRight();
    }

    public void gamePlay_hide() {
        gamePlay_Canvas.SetActive(false);
    }

    /// <summary>
    /// Switches the canvas to overlay while the garage is open, so the purchase panel is drawn
    /// above the camera-rendered cars. coinPurchase_hide switches it back.
    /// </summary>
    public void coinPurchase_show() {
        coinPurchase_Panel.SetActive(true);

        if (garaj_Panel.activeSelf) {
            GetComponent<Canvas>().renderMode = RenderMode.ScreenSpaceOverlay;
        }

        
    }

    public void coinPurchase_hide() {
        coinPurchase_Panel.SetActive(false);
        if (garaj_Panel.activeSelf) {
            GetComponent<Canvas>().renderMode = RenderMode.ScreenSpaceCamera;
        }
    }

    /// <summary>
    /// Also resets the scroll content (second child's first child) to (0, -300), so the list opens
    /// at the same place every time.
    /// </summary>
    public void inApp_show() {
        inApp_Panel.SetActive(true);

        inApp_Panel.transform.GetChild(1).transform.GetChild(0).GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -300f);
    }

    public void inApp_hide() {
        inApp_Panel.SetActive(false);
    }

    public void backBtnClicked_inAPP() {
        inApp_hide();

        AdsManager.Instance.ShowBannerAsNative_AdmobtopRight();
        AdsManager.Instance.ShowBannerAtTopLeft();
    }

    public void inAppBtnClicked_mainMenu() {
        inApp_show();
        AdsManager.Instance.HideBanner();
        AdsManager.Instance.HideBannerAsNative_AdmobtopRight();
    }

    //togglePanel

    public void hideMenu_showGamePlay() {
        // Only hides the menu-side panels. It does not activate gamePlay_Canvas; gamePlay_show
        // does that.
        mainMenu_hide();
        setting_hide();
        level_hide();
        garaj_hide();
        quit_hide();
    }

    /// <summary>
    /// Used by the three loading completion steps to swap the run's HUD for the main menu.
    /// </summary>
    public void hideGamePlay_showMenu() {
        mainMenu_show();
        gamePlay_hide();
    }

    //utilityFunctions

    public void hideCurrentEnviroment(int prevLevel) {
        // Mirror of loadLevel's switch: level n deactivates Enviroment_L(n+1), and values outside
        // 0 to 24 do nothing.
        switch (prevLevel) {
            case 0:
                for (int i = 0; i < Enviroment_L1.Length; i++) {
                    Enviroment_L1[i].SetActive(false);
                }
                break;
            case 1:
                for (int i = 0; i < Enviroment_L2.Length; i++) {
                    Enviroment_L2[i].SetActive(false);
                }
                break;
            case 2:
                for (int i = 0; i < Enviroment_L3.Length; i++) {
                    Enviroment_L3[i].SetActive(false);
                }
                break;
            case 3:
                for (int i = 0; i < Enviroment_L4.Length; i++) {
                    Enviroment_L4[i].SetActive(false);
                }
                break;
            case 4:
                for (int i = 0; i < Enviroment_L5.Length; i++) {
                    Enviroment_L5[i].SetActive(false);
                }
                break;
            case 5:
                for (int i = 0; i < Enviroment_L6.Length; i++) {
                    Enviroment_L6[i].SetActive(false);
                }
                break;
            case 6:
                for (int i = 0; i < Enviroment_L7.Length; i++) {
                    Enviroment_L7[i].SetActive(false);
                }
                break;
            case 7:
                for (int i = 0; i < Enviroment_L8.Length; i++) {
                    Enviroment_L8[i].SetActive(false);
                }
                break;
            case 8:
                for (int i = 0; i < Enviroment_L9.Length; i++) {
                    Enviroment_L9[i].SetActive(false);
                }
                break;
            case 9:
                for (int i = 0; i < Enviroment_L10.Length; i++) {
                    Enviroment_L10[i].SetActive(false);
                }
                break;
            case 10:
                for (int i = 0; i < Enviroment_L11.Length; i++) {
                    Enviroment_L11[i].SetActive(false);
                }
                break;
            case 11:
                for (int i = 0; i < Enviroment_L12.Length; i++) {
                    Enviroment_L12[i].SetActive(false);
                }
                break;
            case 12:
                for (int i = 0; i < Enviroment_L13.Length; i++) {
                    Enviroment_L13[i].SetActive(false);
                }
                break;
            case 13:
                for (int i = 0; i < Enviroment_L14.Length; i++) {
                    Enviroment_L14[i].SetActive(false);
                }
                break;
            case 14:
                for (int i = 0; i < Enviroment_L15.Length; i++) {
                    Enviroment_L15[i].SetActive(false);
                }
                break;
            case 15:
                for (int i = 0; i < Enviroment_L16.Length; i++) {
                    Enviroment_L16[i].SetActive(false);
                }
                break;
            case 16:
                for (int i = 0; i < Enviroment_L17.Length; i++) {
                    Enviroment_L17[i].SetActive(false);
                }
                break;
            case 17:
                for (int i = 0; i < Enviroment_L18.Length; i++) {
                    Enviroment_L18[i].SetActive(false);
                }
                break;
            case 18:
                for (int i = 0; i < Enviroment_L19.Length; i++) {
                    Enviroment_L19[i].SetActive(false);
                }
                break;
            case 19:
                for (int i = 0; i < Enviroment_L20.Length; i++) {
                    Enviroment_L20[i].SetActive(false);
                }
                break;
            case 20:
                for (int i = 0; i < Enviroment_L21.Length; i++) {
                    Enviroment_L21[i].SetActive(false);
                }
                break;
            case 21:
                for (int i = 0; i < Enviroment_L22.Length; i++) {
                    Enviroment_L22[i].SetActive(false);
                }
                break;
            case 22:
                for (int i = 0; i < Enviroment_L23.Length; i++) {
                    Enviroment_L23[i].SetActive(false);
                }
                break;
            case 23:
                for (int i = 0; i < Enviroment_L24.Length; i++) {
                    Enviroment_L24[i].SetActive(false);
                }
                break;
            case 24:
                for (int i = 0; i < Enviroment_L25.Length; i++) {
                    Enviroment_L25[i].SetActive(false);
                }
                break;
        }
    }

    /// <summary>
    /// Clears every start and end marker so that only the loading level's pair can be visible.
    /// </summary>
    private void removeStarting_EndingPoint() {
        for (int i = 0; i < startingPoint.Length; i++) {
            startingPoint[i].gameObject.SetActive(false);
            endingPoint[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Coins come from GameManager's levelCompleteReward, and the next index, currentLevel + 1, is
    /// marked unlocked.
    /// </summary>
    public void levelCompleteComparisionToUpgrade() {
      
            GameManager.instance.callIEnumeratorForCoinsADD(GameManager.instance.levelCompleteReward());
            GameManager.instance.setLevelUnlock(GameManager.currentLevel + 1);
        
    }

    /// <summary>
    /// Starts at index 1, so button 0 keeps the lock state set in the scene. It only hides lock
    /// icons and never shows them again. The last line resets the level list's scroll content to
    /// (0, -500).
    /// </summary>
    private void levelBtnManage() {
        for (int i = 1; i < levelBtns.Length; i++) {
            if (GameManager.instance.getLevelStatus(i) == 1) {
                levelBtns[i].gameObject.transform.Find("lock").gameObject.SetActive(false);
            }
        }
        level_Selection_Panel.transform.GetChild(1).transform.GetChild(0).GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -500f);
    }
    // function call from unity Editor
    public void showRotatingCamera() {
        // Activates the car's CameraRotate child and disables all car cameras through
        // UI_Controller.
        selectedCar.transform.Find("CameraRotate").gameObject.SetActive(true);
        UI_Controller.instance.disableAllCarCamera();

    }

    /// <summary>
    /// Counts i from 0 to 100 inclusive, waiting timeForDelay each step. With the 0.05 from
    /// showLoading that is 101 steps, about 5.05 seconds of scaled time, before it dispatches on
    /// funcCallingName.
    /// </summary>
    private IEnumerator loading(float timeForDelay, string funcCallingName, int level) {

        AdsManager.Instance.ShowBannerAtTopLeft();

        AdsManager.Instance.ShowBannerAsNative_Admob();
        
        // The interstitial is requested at the start, so it can appear while the bar fills.
        AdsManager.Instance.ShowInterstitial();
        for (int i = 0; i <= 100; i++) {
            yield return new WaitForSeconds(timeForDelay);
            loadingText.text = "Loading... (" + i + "%)";
            loadingSlider.value = i;
        }
        // Only "loadLevel" checks level, which must be 0 or more; the main menu names ignore it.
        // An unknown name skips every branch and only hides the loading panel.
        if (funcCallingName == "loadLevel" && level >= 0) {
            loadLevel(level);
            sound_Manager.instance.gamePlay_Music_Play();
            AdsManager.Instance.HideBanner();
            AdsManager.Instance.HideBannerAsNative_Admob();
            AdsManager.Instance.HideBannerAsNative_AdmobtopRight();
        }
        else if (funcCallingName == "mainMenu_pause") {
            mainMenuBtnClickedWithLoading_pause();
            sound_Manager.instance.mainMenu_Music_Play();

        }
        else if (funcCallingName == "mainMenu_complete") {
            mainMenuBtnClickedWithLoading_complete();
            sound_Manager.instance.mainMenu_Music_Play();

        }
        else if (funcCallingName == "mainMenu_fail") {
            mainMenuBtnClickedWithLoading_fail();
            sound_Manager.instance.mainMenu_Music_Play();

        }
        hideLoading();
    }
   

    /// <summary>
    /// Resets the bar to 0, closes every run panel and deactivates the car before starting the
    /// coroutine, so nothing of the run stays visible or drivable during loading.
    /// </summary>
    public void showLoading(string funcCallingName, int level, bool addShow) {
        loadingSlider.value = 0;
        loadingText.text = "Loading... (0%)";
        loading_Panel.SetActive(true);
        complete_Panel.SetActive(false);
        selectedCar.SetActive(false);
        gamePlay_hide();
        pause_hide();
        fail_hide();
        StartCoroutine(loading(.05f, funcCallingName, level));

    }

    public void hideLoading() {
        loading_Panel.SetActive(false);
    }

    /// <summary>
    /// Grants 500 coins as soon as ShowRewardedVideo returns true; otherwise it shows the red
    /// status text.
    /// </summary>
    public void Show_Rewarded_Video()
    {
        if (AdsManager.Instance.ShowRewardedVideo()) {
            GameManager.instance.callIEnumeratorForCoinsADD(500);
        }
        else {
            updateStatus_rewarded_status("No video available", Color.red);
        }
    }


    
    public void updateStatus_rewarded_status(string status,Color color) {
        rewarded_status.text = status;
        rewarded_status.color = color;
    }


    /// <summary>
    /// Returns the coin panel's own active flag, not whether it is visible in the hierarchy.
    /// </summary>
    public bool statusOfActive_coinPanel() {
        if(coinPurchase_Panel.activeSelf) {
            return true;
        }
        return false;
    }

    //inAPPsss
    // Each purchase is granted only when the store answers that it is paid.
    public void Inapp_removeads() {
        if (InAppStore.Buy("removeads")) prefrences_Manager.instance.setRemoveAds_Purchased();
    }
    public void Inapp_unlockCars() {
        if (InAppStore.Buy("unlockcars")) unlockCars();
    }
    public void Inapp_unlockLevelsP1() {
        // Level packs are inclusive ranges: 1 to 12, 13 to 24 and 1 to 24. Level 0 is in none of
        // them.
        if (InAppStore.Buy("unlocklevelsp1")) unlockLevels(1, 12);
    }
    public void Inapp_unlockLevelsP2() {
        if (InAppStore.Buy("unlocklevelsp2")) unlockLevels(13, 24);
    }
    public void Inapp_unlockallLevels() {
        if (InAppStore.Buy("unlockalllevels")) unlockLevels(1, 24);
    }
    public void Inapp_pouchOfCoins() {
        // The two coin packs add 5000 and 20000 coins through GameManager's coin routine.
        if (InAppStore.Buy("pouchofcoins")) GameManager.instance.callIEnumeratorForCoinsADD(5000);
    }

    public void Inapp_crateOfCoins() {
        if (InAppStore.Buy("crateofcoins")) GameManager.instance.callIEnumeratorForCoinsADD(20000);
    }
    public void Inapp_everything() {
        // Grants remove-ads, every car and levels 1 to 24 in that one purchase.
        if (InAppStore.Buy("everything")) {
            prefrences_Manager.instance.setRemoveAds_Purchased();
            unlockCars();
            unlockLevels(1, 24);
        }
    }

    /// <summary>
    /// Marks every gameplay car owned by calling purchaseCar with a price of 0.
    /// </summary>
    private void unlockCars() {
        for (int i = 0; i < totalCarsGamePlay.Length; i++) {
            GameManager.instance.purchaseCar(i, 0);
        }
    }

    /// <summary>
    /// Both ends are inclusive: unlockLevels(13, 24) unlocks 12 levels.
    /// </summary>
    private void unlockLevels(int first, int last) {
        for (int i = first; i <= last; i++) {
            GameManager.instance.setLevelUnlock(i);
        }
    }


    /// <summary>
    /// Offers the rewarded continue only from level 5 up, and only after a checkpoint has set
    /// triggerAvailable. Otherwise the fail screen opens.
    /// </summary>
    public void rewarded_Panel_show() {
        if(GameManager.currentLevel > 4 && CheckPoint_Trigger.triggerAvailable == true) {
            gamePlay_hide();
            rewarded_Panel.SetActive(true);
            GameManager.instance.msgNotification.gameObject.SetActive(false);
            AdsManager.Instance.ShowBannerAsNative_Admob();
        }
        else {
            fail_show();
        }


       
    }

    /// <summary>
    /// Declining the rewarded continue closes that panel and falls through to the normal fail
    /// screen.
    /// </summary>
    public void gotoFailPannel() {
        rewarded_Panel.SetActive(false);
        fail_show();
    }

    /// <summary>
    /// Opens a fixed store listing, as does GameTwoLink below.
    /// </summary>
    public void GameOneLink()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.drivinggame");
    }
    public void GameTwoLink()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.crimegame");
    }
    #endregion panels
}
