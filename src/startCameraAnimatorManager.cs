/*
 * Plays one of five start-camera animations in turn. The Animator's integer "startCameraAnimation"
 * is set from a static counter that advances from 0 to 4 and wraps back to 0. The counter is saved
 * in PlayerPrefs so the rotation carries across launches. Enabling the animator hides the gameplay
 * UI; disabling it starts the countdown through GameManager.
 */
using UnityEngine;

public class startCameraAnimatorManager : MonoBehaviour {

    /// <summary>
    /// Static, so the counter lasts while the application runs; Awake reloads it from PlayerPrefs.
    /// </summary>
    static int lastAnimationNo = 0;
    public static startCameraAnimatorManager Instance;
    GameObject camMovAble;
   

    /// <summary>
    /// Lookup by search: once the object is found active it is cached, otherwise the earlier cached
    /// value is returned. FindObjectOfType skips inactive objects, so it can return null.
    /// </summary>
    public static startCameraAnimatorManager instance
    {
        get
        {
            if (FindObjectOfType<startCameraAnimatorManager>() != null && FindObjectOfType<startCameraAnimatorManager>().gameObject.activeSelf)
            {
                Instance = FindObjectOfType<startCameraAnimatorManager>();
            }

            return Instance;
        }

    }


    void Awake()
    {
       
        GetPrefrencesAnimationValue();
      
    }

    public void myOnEnable()
    {
    }

    public void setStartCameraAnimation()
    {
        
        // A stored 2 selects 3 next, and a stored 4 wraps to 0.
        if (lastAnimationNo == 4)
        {
            lastAnimationNo = 0;
        }
        else
        {
            lastAnimationNo++;
        }

        GetComponent<Animator>().SetInteger("startCameraAnimation", lastAnimationNo);
        // Saved at once, so the next launch continues the rotation from this animation.
        SetPreferencesAnimationValue();


    }

    public void GetPrefrencesAnimationValue()
    {
        if (PlayerPrefs.HasKey("lastAnimationNo"))
        {
            lastAnimationNo = PlayerPrefs.GetInt("lastAnimationNo");
        }else
        {
            PlayerPrefs.SetInt("lastAnimationNo", lastAnimationNo);
        }
    }

    public void SetPreferencesAnimationValue()
    {
        PlayerPrefs.SetInt("lastAnimationNo", lastAnimationNo);
    }

    public void DisableAnimator()
    {
        GetComponent<Animator>().enabled = false;
        // The countdown object is enabled through GameManager as soon as the animator stops.
        GameManager.instance.enable321goObj();


    }
    public void EnableAnimator()
    {
        setStartCameraAnimation();
        GetComponent<Animator>().enabled = true;
        UI_Manager.instance.gamePlay_hide();
       
       
    }

    public void carCanControlFalse()
    {
        // Both helpers forward to the car controller with argument 0.
        RCCCarControllerV2.instance.canControlFalse(0);
    }

    public void carCanControlTrue()
    {
        RCCCarControllerV2.instance.canControlTrue(0);
    }

  
}
