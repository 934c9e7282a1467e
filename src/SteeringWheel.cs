using UnityEngine;
using UnityEngine.EventSystems;

/// The steering-wheel control of the driving scene: dragging on it turns it about its centre,
/// releasing it lets it turn back to the centre.
public class SteeringWheel : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler {

	/// The largest angle, in degrees, that the wheel turns either way.
	public float maximumSteeringAngle = 200f;

	/// How fast, in degrees per second, a released wheel turns back to the centre.
	public float wheelReleasedSpeed = 350f;

	/// The wheel's angle in degrees, clockwise positive.
	[HideInInspector]
	public float wheelAngle;

	bool wheelBeingHeld;
	Vector2 pointerPrevPosition;

	// Update is called once per frame
	void Update ()
	{
		if (!wheelBeingHeld)
			wheelAngle = Mathf.MoveTowards (wheelAngle, 0f, wheelReleasedSpeed * Time.deltaTime);

		// UI rotations about z are counter-clockwise positive, the wheel's angle is clockwise.
		transform.eulerAngles = new Vector3 (0f, 0f, -wheelAngle);
	}

	/// The wheel's angle as a steering input from -1 (full left) to 1 (full right).
	public float GetInput ()
	{
		return wheelAngle / maximumSteeringAngle;
	}

	public void OnPointerDown (PointerEventData eventData)
	{
		wheelBeingHeld = true;
		pointerPrevPosition = eventData.position;
	}

	public void OnDrag (PointerEventData eventData)
	{
		// The pointer's turn about the centre since the last event, negated to count clockwise.
		Vector2 centre = transform.position;
		wheelAngle = Mathf.Clamp (wheelAngle - Vector2.SignedAngle (pointerPrevPosition - centre, eventData.position - centre), -maximumSteeringAngle, maximumSteeringAngle);
		pointerPrevPosition = eventData.position;
	}

	public void OnPointerUp (PointerEventData eventData)
	{
		wheelBeingHeld = false;
	}
}
