using UnityEngine;

/// <summary>
/// Gives the player car, the car selected in UI_Manager, and switches its back camera.
/// </summary>
public class carManager : MonoBehaviour {

    public static carManager instance;

    void Awake()
    {
        instance = this;
    }

    public GameObject getPlayer()
    {
        return UI_Manager.instance.selectedCar;
    }

    public void showBackCamera()
    {
        backCamera().SetActive(true);
    }

    public void hideBackCamera()
    {
        backCamera().SetActive(false);
    }

    public bool isActiveBackCamera()
    {
        return backCamera().activeSelf;
    }

    GameObject backCamera()
    {
        return getPlayer().transform.Find("BackCamera").gameObject;
    }
}
