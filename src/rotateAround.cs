/*
 * Faces the player's car every frame. Unless onlyLockAT is set, it also slides one unit per second
 * along its own right axis, which circles it around the car. Enabling it turns any Animator back
 * on.
 */
using UnityEngine;

public class rotateAround : MonoBehaviour {

    GameObject target;
    public bool onlyLockAT;

	// Use this for initialization
	void Start () {
        target = carManager.instance.getPlayer();
      
	}
	
	// Update is called once per frame
	void Update ()
    {
       
        transform.LookAt(target.transform);
        if (!onlyLockAT)
        {
            transform.Translate(Vector3.right * Time.deltaTime);
        }
       
	}

    void OnEnable()
    {
        if (GetComponent<Animator>() != null)
        {
            GetComponent<Animator>().enabled = true;
        }
    }
}
