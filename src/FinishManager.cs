using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The parking spot at a level's ending point: counts the player car's wheels inside it, and
/// completes the level once when all of them are in and the gear slider stands at P.
/// </summary>
public class FinishManager : MonoBehaviour {

    /// <summary>The ending point enabled last, which is the current level's.</summary>
    public static FinishManager instance;
    public static bool posibleParking;
    public string parkMessage = "Shift to P to park";

    WheelCollider[] playerWheels = new WheelCollider[0];
    List<Collider> wheelsInside = new List<Collider>();
    bool completed;

    void OnEnable()
    {
        instance = this;
    }

    /// <summary>
    /// Takes the selected car's wheels and starts the count afresh.
    /// </summary>
    public void setWheelColliderForPlayer()
    {
        playerWheels = UI_Manager.instance.selectedCar.GetComponentsInChildren<WheelCollider>();
        wheelsInside.Clear();
        posibleParking = false;
        completed = false;
    }

    void OnTriggerEnter(Collider other)
    {
        if (System.Array.IndexOf(playerWheels, other) < 0 || wheelsInside.Contains(other))
            return;
        wheelsInside.Add(other);
        if (wheelsInside.Count == playerWheels.Length)
        {
            posibleParking = true;
            UI_Controller.instance.showInfoMessageText(parkMessage);
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (wheelsInside.Remove(other))
            posibleParking = false;
    }

    void Update()
    {
        if (posibleParking && !completed && UI_Controller.instance.gareSlider.value == 4)
        {
            completed = true;
            UI_Manager.instance.complete_show();
            UI_Manager.instance.showRotatingCamera();
        }
    }
}
