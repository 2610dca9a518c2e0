using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Base of the touch joysticks: Horizontal and Vertical read inputVector, which ClampJoystick keeps
/// within the unit circle.
/// </summary>
public abstract class Joystick : MonoBehaviour, IDragHandler, IPointerDownHandler, IPointerUpHandler
{
    public float handleLimit = 1f;
    public RectTransform background;
    public RectTransform handle;
    protected Vector2 inputVector = Vector2.zero;

    public float Horizontal { get { return inputVector.x; } }
    public float Vertical { get { return inputVector.y; } }

    protected void ClampJoystick()
    {
        if (inputVector.magnitude > 1)
            inputVector = inputVector.normalized;
    }

    public abstract void OnDrag(PointerEventData eventData);
    public abstract void OnPointerDown(PointerEventData eventData);
    public abstract void OnPointerUp(PointerEventData eventData);
}
