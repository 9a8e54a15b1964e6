using UnityEngine;

/// <summary>
/// A level's checkpoint: once the player car drives through it, a failed run may continue from
/// here (UI_Manager.checkPointToContinue_fail).
/// </summary>
public class CheckPoint_Trigger : MonoBehaviour {

    public static bool triggerAvailable;

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.root.gameObject != carManager.instance.getPlayer())
            return;
        triggerAvailable = true;
        GameManager.instance.msgNotification.gameObject.SetActive(true);
    }
}
