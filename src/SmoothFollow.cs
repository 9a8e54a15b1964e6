/*
 * Keeps a camera trailing the player's car. Start takes the target from the car manager. Each
 * LateUpdate eases the camera's yaw and height toward the target's, places it distance units
 * behind along the eased heading, and turns it to face the target.
 */
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
    public Transform target;
    public float distance = 10.0f;
    public float height = 5.0f;
    public float heightDamping = 2.0f;
    public float rotationDamping = 3.0f;

    [AddComponentMenu("Camera-Control/Smooth Follow")]
    void Start()
    {
        target = carManager.instance.getPlayer().transform;
      
    }

    void LateUpdate()
    {
        
        if (!target)
            return;
        float wantedRotationAngle = target.eulerAngles.y;
        float wantedHeight = target.position.y + height;
        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight = transform.position.y;
        // The blend factor is damping times frame time, so rotationDamping 3 at 0.02 s a frame
        // closes about 6% of the remaining angle each frame.
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
        Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
        transform.position = target.position;
        transform.position -= currentRotation * Vector3.forward * distance;
        transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);
        transform.LookAt(target);
    }
}
