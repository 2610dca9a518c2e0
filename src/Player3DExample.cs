/*
 * Moves the object over the XZ plane from joystick input and turns it to face its travel, and zero
 * input is skipped so the rotation stays unchanged.
 */
using UnityEngine;

public class Player3DExample : MonoBehaviour
{
    public Joystick joystick;
    public float moveSpeed = 8f;

    void Update()
    {
        Vector3 moveDir = Vector3.right * joystick.Horizontal + Vector3.forward * joystick.Vertical;

        if (moveDir != Vector3.zero)
        {
            transform.rotation = Quaternion.LookRotation(moveDir);
            transform.Translate(moveDir * moveSpeed * Time.deltaTime, Space.World);
        }
    }
}
