/*
 * Moves an object to a point, zeroes its Rigidbody2D's velocity, and makes it kinematic when
 * freeze is set.
 */
using UnityEngine;

public class PauseObjects : MonoBehaviour
{
    public void ResetPos(Vector2 position, bool freeze)
    {
        transform.position = position;
        Rigidbody2D body = GetComponent<Rigidbody2D>();
        body.velocity = new Vector2(0, 0);
        body.isKinematic = freeze;
    }
}
