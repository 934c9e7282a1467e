using UnityEngine;
using UnityEngine.UI;

/// Used as on-screen information/debug for steering wheel controls.
/// This script is not essential to the actual workings of the steering wheel controls.
public class DebugInfo : MonoBehaviour {

	/// The debug text object to update with debug information.
	public Text debugText;

	/// The steering wheel controller to read values from.
	public SteeringWheel steeringWheelController;

	// Update is called once per frame
	void Update ()
	{
		// Input is shown to two decimals. The int cast truncates the angle toward zero, e.g. 12.7
		// shows 12 and -12.7 shows -12.
		debugText.text = "Input value: " + steeringWheelController.GetInput().ToString("F2") + "  Angle value: " + (int)steeringWheelController.wheelAngle;
	}
}
