using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// The on-screen steering wheel: a drag turns it by the angle the pointer sweeps around its centre,
/// within plus or minus maximumSteeringAngle; released, it springs back to 0 at wheelReleasedSpeed
/// degrees a second. wheelAngle is positive to the right.
/// </summary>
public class Rul : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler {
    public Graphic UI_Element;
    public float maximumSteeringAngle = 200f;
    public float wheelReleasedSpeed = 200f;
    public float wheelAngle;
    bool wheelBeingHeld;
    float wheelPrevAngle;

    // Update is called once per frame
    void Update () {
        if (!wheelBeingHeld)
        {
            float step = wheelReleasedSpeed * Time.deltaTime;
            wheelAngle -= Mathf.Clamp(wheelAngle, -step, step);
        }
        UI_Element.transform.rotation = Quaternion.Euler(0f, 0f, -wheelAngle);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        wheelBeingHeld = true;
        wheelPrevAngle = PointerAngle(eventData);
    }

    public void OnDrag(PointerEventData eventData)
    {
        float angle = PointerAngle(eventData);
        // The shorter way round, so crossing straight down does not jump a whole turn.
        float swept = (angle - wheelPrevAngle + 540f) % 360f - 180f;
        wheelAngle = Mathf.Clamp(wheelAngle + swept, -maximumSteeringAngle, maximumSteeringAngle);
        wheelPrevAngle = angle;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        wheelBeingHeld = false;
    }

    /// <summary>
    /// The pointer's angle around the wheel's centre, clockwise from straight up.
    /// </summary>
    float PointerAngle(PointerEventData eventData)
    {
        Vector3 centre = UI_Element.transform.position;
        return Mathf.Atan2(eventData.position.x - centre.x, eventData.position.y - centre.y) * Mathf.Rad2Deg;
    }
}
