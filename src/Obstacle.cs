using UnityEngine;

/// <summary>
/// Anything the player car must not touch: a collision with it fails the level.
/// </summary>
public class Obstacle : MonoBehaviour {

    void OnCollisionEnter(Collision collision)
    {
        if (collision.transform.root.gameObject == carManager.instance.getPlayer())
            GameManager.instance.setGameFail(true);
    }
}
