/*
 * Activates EnableObject, or this object when none is set, after a delay. With onlyOnce it fires a
 * single time after MintimeToEnable. Otherwise it repeats, with the first delay and the interval
 * each drawn once between Min and Max.
 */
using UnityEngine;

public class selfObjectEnablebyTime : MonoBehaviour {

    public GameObject EnableObject;
    public bool onlyOnce;
    public float MintimeToEnable = 1f;
    public float MaxtimeToEnable = 1f;

	// Use this for initialization
	void Start () {
        if (!onlyOnce)
        {
            InvokeRepeating("EnableThisObject", Random.Range(MintimeToEnable, MaxtimeToEnable), Random.Range(MintimeToEnable, MaxtimeToEnable));
        }
        else
        {
            Invoke("EnableThisObject", MintimeToEnable);
        }
     
	
	}
	
    void EnableThisObject()
    {
        if (!EnableObject)
        {
            gameObject.SetActive(true);
        }
        else
        {
            EnableObject.SetActive(true);
        }
    }

}
