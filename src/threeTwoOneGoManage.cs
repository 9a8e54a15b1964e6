/*
 * Shows a 3-2-1-Go countdown, where each step hides the previous image and shows the next. The
 * first image appears on enable only when isOnEnableCall is set. The final step restores the
 * gameplay UI, car control and forward gear, then hides the countdown's parent.
 */
using UnityEngine;

public class threeTwoOneGoManage : MonoBehaviour {

    public GameObject three;
    public GameObject two;
    public GameObject one;
    public GameObject go;

    public bool isOnEnableCall;

    void OnEnable()
    {
        if (isOnEnableCall)
        {
            enableThree();
        }
    }

   void enableThree()
    {
        three.SetActive(true);
    }
   public void enableTwo()
    {
        three.SetActive(false);
        two.SetActive(true);
     
    }
   public void enableOne()
    {
        two.SetActive(false);
        one.SetActive(true);
      
    }
   public void enableGo()
    {
        one.SetActive(false);
        go.SetActive(true);
       
    }
   public void disableGo()
    {
        UI_Manager.instance.gamePlay_show();
        startCameraAnimatorManager.instance.carCanControlTrue();
        RCCCarControllerV2.instance.SetForwareGare();
        go.SetActive(false);
        go.transform.parent.gameObject.SetActive(false);
       
    }

}
