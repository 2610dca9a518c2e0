/*
 * Moves the object in the XY plane from joystick input at moveSpeed units per second, turning its
 * local up toward the direction of travel.
 */
using UnityEngine;

public class Player2DExample : MonoBehaviour
{
    public Joystick joystick;
    public float moveSpeed = 8f;

    void Update()
    {
        Vector3 moveDir = Vector3.right * joystick.Horizontal + Vector3.up * joystick.Vertical;

        if (moveDir != Vector3.zero)
        {
            transform.rotation = Quaternion.LookRotation(Vector3.forward, moveDir);
            transform.Translate(moveDir * moveSpeed * Time.deltaTime, Space.World);
        }
    }
}
