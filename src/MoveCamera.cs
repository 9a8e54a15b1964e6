using UnityEngine;

/// <summary>
/// Free camera: while touch is enabled, a drag (mouse button 0, axis "Mouse X") turns it round
/// the player car, looking at it.
/// </summary>
public class MoveCamera : MonoBehaviour {

    public static MoveCamera instance;
    // Degrees per unit of "Mouse X".
    public float turnSpeed = 1f;
    Transform target;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        target = carManager.instance.getPlayer().transform;
    }

    public void Enable_Touch()
    {
        enabled = true;
    }

    void Update()
    {
        if (!Input.GetMouseButton(0))
            return;
        Quaternion turn = Quaternion.Euler(0, Input.GetAxis("Mouse X") * turnSpeed, 0);
        transform.position = target.position + turn * (transform.position - target.position);
        transform.LookAt(target);
    }
}
