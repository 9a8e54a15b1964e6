// Stand-in for the car-controller asset on each playable car: it keeps the control flag and the
// gear that the game's scripts set, for the example to show. It does not drive.
using System.Collections;
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    /// <summary>The car that was enabled last.</summary>
    public static RCCCarControllerV2 instance;
    public bool canControl = true;
    public bool reverseGear;
    /// <summary>D, R, N or P.</summary>
    public string gear = "D";

    void OnEnable()
    {
        instance = this;
    }

    public void canControlFalse(float delay)
    {
        StartCoroutine(setControl(false, delay));
    }

    public void canControlTrue(float delay)
    {
        StartCoroutine(setControl(true, delay));
    }

    IEnumerator setControl(bool value, float delay)
    {
        if (delay > 0)
            yield return new WaitForSeconds(delay);
        canControl = value;
    }

    public void SetForwareGare() { setGear("D"); }
    public void SetReverseGare() { setGear("R"); }
    public void SetNutral() { setGear("N"); }
    public void SetParking() { setGear("P"); }
    public void pedalInputZero() { }

    void setGear(string newGear)
    {
        gear = newGear;
        reverseGear = newGear == "R";
    }
}
