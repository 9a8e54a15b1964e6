/*
 * Offers small show and hide actions for UI objects. Hiding falls back to this object when
 * hideObject is empty. Enabling the object named "Rewarded_Panel" hides the fail screen past level
 * 4 while a checkpoint trigger is available.
 */
using UnityEngine;

public class timeScaleFuncCal : MonoBehaviour {

    public GameObject hideObject;
    public GameObject showObject;



    [HideInInspector]
    public GameObject info_message_Text;
    [HideInInspector]
    public GameObject threeTwoOneGoObject;

    public void timeScaleZero()
    {
        
    }

    public void hideThisGameObject()
    {
        if (!hideObject)
        {
            gameObject.SetActive(false);
        }
        else
        {
            hideObject.SetActive(false);
        }
      
    }

    public void hideInfoMessageText()
    {
        info_message_Text.SetActive(false);
    }

    public void disable321goObj()
    {
        threeTwoOneGoObject.SetActive(false);
    }

    public void enableGamePlayUI()
    {
       
    }

    public void showOtherGameObject()
    {
        showObject.SetActive(true);
    }

    void OnEnable()
    {
        // The check matches the exact object name, so a renamed panel skips it.
        if(gameObject.name== "Rewarded_Panel")
        {
            if(GameManager.currentLevel>4  && CheckPoint_Trigger.triggerAvailable)
            {
                UI_Manager.instance.fail_hide();
            }
        }
    }

}
