/*
 * Drives the in-race HUD for the selected car. A gear slider is snapped to one of four positions,
 * and each position sets the car controller's gear, swaps the gas and reverse buttons, shows or
 * hides the rear camera and outlines one gear label. The forward and reverse positions briefly
 * lock their pedal button and hand control back after 0.1 s. The car's cameras are read from its
 * "Camera's" child, and a shared index cycles through them, with tutorial steps 2 and 3 completed
 * along the way.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UI_Controller : MonoBehaviour {

    /// <summary>
    /// Static, so the current camera position is shared by all instances and is not reset when a
    /// new controller is created; setStartCameraRotationEnable puts it back to 0.
    /// </summary>
    static int cameraShowIndex = 0;

    [HideInInspector]
    public Slider gareSlider;
    [HideInInspector]
    public GameObject gasButton;
    [HideInInspector]
    public GameObject reverseButton;

   
    GameObject player;
    [HideInInspector]
    public GameObject[] gearText;
    GameObject[] carCameras;
    int totalCamera;

    [HideInInspector]
    public Text info_message_Text;


    public static UI_Controller instance;

 
    void Awake()
    {
        instance = this;

    }

    void Start()
    {
        transform.Find("HUD").gameObject.SetActive(false);
    }

    /// <summary>
    /// Rebuilds the camera array from the children of the selected car's "Camera's" object, in
    /// child order, so it reflects whichever car UI_Manager currently holds.
    /// </summary>
    public void playerCameraSet()
    {
        player = UI_Manager.instance.selectedCar;
        totalCamera = player.transform.Find("Camera's").childCount;
        carCameras = new GameObject[totalCamera];

        for (int i = 0; i < totalCamera; i++)
        {
            carCameras[i] = player.transform.Find("Camera's").GetChild(i).gameObject;
        }
    }

    public void gareChangeSlider()
    {
       
      
        // The thresholds round the slider to the nearest whole position: 3.6 becomes 4 (parking),
        // 2.7 becomes 3 (reverse), 1.6 becomes 2 (neutral) and anything lower becomes 1 (forward).
        if (gareSlider.value >= 3.5f)
        {
            gareSlider.value = 4;
            gasButton.SetActive(true);
            reverseButton.SetActive(false);
            RCCCarControllerV2.instance.SetParking();
            carManager.instance.hideBackCamera();
            // Tutorial step 3 finishes here only while the stored tutorial flag is still 0 and
            // parking is currently possible; storing 1 makes every later check of the flag skip.
            if (PlayerPrefs.GetInt("tutorial") == 0)
            {
                if (!GameManager.tut_3_done && FinishManager.posibleParking)
                {
                    GameManager.instance.disable_tut_3();
                    GameManager.tut_3_done = true;
                    PlayerPrefs.SetInt("tutorial", 1);
                    GameManager.instance.destroy_tutorials();
                }
            }
        }

        else if (gareSlider.value >= 2.5f)
        {
            gareSlider.value = 3;
            // The reverse button stays non-interactable and pedal input is zeroed while the gear
            // changes; enableReverse restores the button and car control 0.1 s later.
            reverseButton.GetComponent<Button>().interactable = false;
            reverseButton.SetActive(true);
            gasButton.SetActive(false);
            carManager.instance.showBackCamera();
            RCCCarControllerV2.instance.pedalInputZero();
            RCCCarControllerV2.instance.SetReverseGare();
            StartCoroutine(enableReverse(0.1f));
        }

        else if (gareSlider.value >= 1.5f)
        {
            gareSlider.value = 2;
            gasButton.SetActive(true);
            carManager.instance.hideBackCamera();
            reverseButton.SetActive(false);
            RCCCarControllerV2.instance.SetNutral();
        }

       
        else
        {
            gareSlider.value = 1;
            gasButton.GetComponent<Button>().interactable = false;
            gasButton.SetActive(true);
            reverseButton.SetActive(false);
            carManager.instance.hideBackCamera();
            RCCCarControllerV2.instance.pedalInputZero();
            RCCCarControllerV2.instance.SetForwareGare();
            StartCoroutine(enableGas(0.1f));

        }

        // Slider positions run 1 to 4 and label indices 0 to 3, so position 3 outlines
        // gearText[2].
        setGearColor(gareSlider.value - 1);

    }

    IEnumerator enableGas(float time)
    {
        yield return new WaitForSeconds(time);
        gasButton.GetComponent<Button>().interactable = true;
        RCCCarControllerV2.instance.canControlTrue(0);
    }

    IEnumerator enableReverse(float time)
    {
        yield return new WaitForSeconds(time);
        reverseButton.GetComponent<Button>().interactable = true;
        RCCCarControllerV2.instance.canControlTrue(0);
    }

    public void setGearSliderValue(float gear)
    {
        gareSlider.value = gear;
    }

    public void setGearColor(float index)
    {
        // Outlines only the label whose index equals the given value exactly; a fractional index
        // leaves every label plain.
        for (int i=0; i < gearText.Length; i++)
        {
            if (i == index)
            {
                gearText[i].GetComponent<Outline>().enabled = true;
            }else
            {
                gearText[i].GetComponent<Outline>().enabled = false;
            }
        }
    }

    public void changeCameraBtnClicked()
    {

        carCameras[cameraShowIndex].SetActive(false);

        // Wraps past the last camera: with three cameras the index runs 0, 1, 2, 0.
        if (cameraShowIndex == totalCamera-1)
        {
            cameraShowIndex = 0;
        }
        else
        {
            cameraShowIndex++;
        }

        carCameras[cameraShowIndex].SetActive(true);


        if(PlayerPrefs.GetInt("tutorial") == 0)
        {
            // Step 2 counts only after step 1 is done and before step 3.
            if (GameManager.tut_1_done && !GameManager.tut_2_done && !GameManager.tut_3_done)
            {
                GameManager.instance.disable_tut_2();
                GameManager.tut_2_done = true;
            }
        }
      

        // An active rear camera is switched off and on again once the new main camera is active.
        if (carManager.instance.isActiveBackCamera())
        {
            carManager.instance.hideBackCamera();
            carManager.instance.showBackCamera();
        }

        // Turns off any Animator on the newly shown camera so its animation no longer moves it.
        if (carCameras[cameraShowIndex].GetComponent<Animator>() != null)
        {
            carCameras[cameraShowIndex].GetComponent<Animator>().enabled = false;
        }
    }

    public void setStartCameraRotationEnable()
    {
        playerCameraSet();
        disableAllCarCamera();
        cameraShowIndex = 0;
        // Only the first camera is on when the start animation begins.
        carCameras[cameraShowIndex].SetActive(true);

        startCameraAnimatorManager.instance.EnableAnimator();
       
    }

    public void disableAllCarCamera()
    {
        // Refreshes the array first, so this works even before any other camera method has run.
        playerCameraSet();
        for (int i=0; i < carCameras.Length; i++)
        {
            carCameras[i].SetActive(false);
        }
    }

    public void enableLastCarCamera()
    {
        playerCameraSet();
      
        carCameras[cameraShowIndex].SetActive(true);
    }


    public void pauseBtnClicked()
    {
        // The HUD is hidden before UI_Manager handles the pause.
        transform.Find("HUD").gameObject.SetActive(false);
        UI_Manager.instance.pauseBtnClicked_gamePlay();
    }

    public void showInfoMessageText(string msg)
    {
        info_message_Text.text = msg;
        info_message_Text.gameObject.SetActive(true);
    }
 

}
