/*
 * Keeps the main menu's settings and screen state in step with saved data. ControlLeft steps the
 * saved "Control" value back by one and then calls UpdateControlSection, which shows the one
 * control panel that matches the value. CheckMenuState shows the one canvas that matches the
 * menuState field. InitInformation writes a full set of starting PlayerPrefs values that both
 * control methods read afterwards.
 */
using UnityEngine;

public partial class MenuManager : MonoBehaviour
{
	/// <summary>
	/// Each value matches exactly one canvas that CheckMenuState switches on.
	/// </summary>
	private enum MenuStates{MainMenu,Settings,Level_1_10,Level_11_20,Level_21_25};


	/// <summary>
	/// Moves the stored scheme one step back through 1 to 6, wrapping from 1 to 6. For example, 3
	/// becomes 2 and 1 becomes 6.
	/// </summary>
	public void ControlLeft ()
	{
		PlayClick ();
		// GetInt returns 0 for a missing key, so unset or out-of-range values reach the default
		// case and stay unchanged.
		switch (PlayerPrefs.GetInt ("Control")) {
		case 1:
			PlayerPrefs.SetInt ("Control", 6);
			break;
		case 2:
			PlayerPrefs.SetInt ("Control", 1);
			break;
		case 3:
			PlayerPrefs.SetInt ("Control", 2);
			break;
		case 4:
			PlayerPrefs.SetInt ("Control", 3);
			break;
		case 5:
			PlayerPrefs.SetInt ("Control", 4);
			break;
		case 6:
			PlayerPrefs.SetInt ("Control", 5);
			break;

		default:
			break;
		}
		// The refresh comes after the write so that the visible panel matches the newly saved
		// value.
		UpdateControlSection ();
	}

	/// <summary>
	/// Activates the one panel from control1 to control6 that matches the stored value and
	/// deactivates the other five. Any value outside 1 to 6 leaves every panel as it was.
	/// </summary>
	void UpdateControlSection ()
	{
		switch (PlayerPrefs.GetInt ("Control")) {
		case 1:
			control1.SetActive (true);
			control2.SetActive (false);
			control3.SetActive (false);
			control4.SetActive (false);
			control5.SetActive (false);
			control6.SetActive (false);
			break;
		case 2:
			control1.SetActive (false);
			control2.SetActive (true);
			control3.SetActive (false);
			control4.SetActive (false);
			control5.SetActive (false);
			control6.SetActive (false);
			break;
		case 3:
			control1.SetActive (false);
			control2.SetActive (false);
			control3.SetActive (true);
			control4.SetActive (false);
			control5.SetActive (false);
			control6.SetActive (false);
			break;
		case 4:
			control1.SetActive (false);
			control2.SetActive (false);
			control3.SetActive (false);
			control4.SetActive (true);
			control5.SetActive (false);
			control6.SetActive (false);
			break;
		case 5:
			control1.SetActive (false);
			control2.SetActive (false);
			control3.SetActive (false);
			control4.SetActive (false);
			control5.SetActive (true);
			control6.SetActive (false);
			break;
		case 6:
			control1.SetActive (false);
			control2.SetActive (false);
			control3.SetActive (false);
			control4.SetActive (false);
			control5.SetActive (false);
			control6.SetActive (true);
			break;

		default:
			break;
		}
	}

	/// <summary>
	/// menuState must be set before this call for the change to show. Exactly one of the five
	/// canvases is left active.
	/// </summary>
	void CheckMenuState(){
		if (menuState == MenuStates.MainMenu) {
			mainMenuCanvas.SetActive (true);
			settingsCanvas.SetActive (false);
			level_1_10_Canvas.SetActive (false);
			level_11_20_Canvas.SetActive (false);
			level_21_25_Canvas.SetActive (false);
		} else if (menuState == MenuStates.Level_11_20) {
			mainMenuCanvas.SetActive (false);
			settingsCanvas.SetActive (false);
			level_1_10_Canvas.SetActive (false);
			level_11_20_Canvas.SetActive (true);
			level_21_25_Canvas.SetActive (false);
		} else if (menuState == MenuStates.Level_21_25) {
			mainMenuCanvas.SetActive (false);
			settingsCanvas.SetActive (false);
			level_1_10_Canvas.SetActive (false);
			level_11_20_Canvas.SetActive (false);
			level_21_25_Canvas.SetActive (true);
		} else if (menuState == MenuStates.Level_1_10) {
			mainMenuCanvas.SetActive (false);
			settingsCanvas.SetActive (false);
			level_1_10_Canvas.SetActive (true);
			level_11_20_Canvas.SetActive (false);
			level_21_25_Canvas.SetActive (false);
		} else if (menuState == MenuStates.Settings) {
			mainMenuCanvas.SetActive (false);
			settingsCanvas.SetActive (true);
			level_1_10_Canvas.SetActive (false);
			level_11_20_Canvas.SetActive (false);
			level_21_25_Canvas.SetActive (false);
		}
	}


	/// <summary>
	/// Overwrites every key without checking what is already stored, so calling it on an existing
	/// save resets all progress, coins and choices to these starting values.
	/// </summary>
	void InitInformation ()
	{
		// Car 1 starts unlocked (1) and the other cars start locked (0); CarToShow and ChosenCar
		// both point at car 1.
		PlayerPrefs.SetInt ("Car1", 1);
		PlayerPrefs.SetInt ("Car2", 0);
		PlayerPrefs.SetInt ("Car3", 0);
		PlayerPrefs.SetInt ("Car4", 0);
		PlayerPrefs.SetInt ("Car5", 0);
		PlayerPrefs.SetInt ("CarToShow", 1);
		PlayerPrefs.SetInt ("ChosenCar", 1);
		PlayerPrefs.SetInt ("Car1Duration", 100);
		PlayerPrefs.SetInt ("Car2Duration", 100);
		PlayerPrefs.SetInt ("Car3Duration", 100);
		PlayerPrefs.SetInt ("Car4Duration", 100);
		PlayerPrefs.SetInt ("Car5Duration", 100);
		PlayerPrefs.SetInt ("Oil", 100);
		// Starting scheme 5 means UpdateControlSection shows control5 on fresh data.
		PlayerPrefs.SetInt ("Control", 5);
		PlayerPrefs.SetInt ("Coin", 100);
		PlayerPrefs.SetInt ("Level", 1);

		// Only level 1 starts unlocked. The keys run 1 to 25 to cover the ranges of the three
		// level canvases: 1–10, 11–20 and 21–25.
		PlayerPrefs.SetInt ("Level1", 1);
		PlayerPrefs.SetInt ("Level2", 0);
		PlayerPrefs.SetInt ("Level3", 0);
		PlayerPrefs.SetInt ("Level4", 0);
		PlayerPrefs.SetInt ("Level5", 0);
		PlayerPrefs.SetInt ("Level6", 0);
		PlayerPrefs.SetInt ("Level7", 0);
		PlayerPrefs.SetInt ("Level8", 0);
		PlayerPrefs.SetInt ("Level9", 0);
		PlayerPrefs.SetInt ("Level10", 0);
		PlayerPrefs.SetInt ("Level11", 0);
		PlayerPrefs.SetInt ("Level12", 0);
		PlayerPrefs.SetInt ("Level13", 0);
		PlayerPrefs.SetInt ("Level14", 0);
		PlayerPrefs.SetInt ("Level15", 0);
		PlayerPrefs.SetInt ("Level16", 0);
		PlayerPrefs.SetInt ("Level17", 0);
		PlayerPrefs.SetInt ("Level18", 0);
		PlayerPrefs.SetInt ("Level19", 0);
		PlayerPrefs.SetInt ("Level20", 0);
		PlayerPrefs.SetInt ("Level21", 0);
		PlayerPrefs.SetInt ("Level22", 0);
		PlayerPrefs.SetInt ("Level23", 0);
		PlayerPrefs.SetInt ("Level24", 0);
		PlayerPrefs.SetInt ("Level25", 0);

		// Every level starts with a star count of 0.
		PlayerPrefs.SetInt ("Star1", 0);
		PlayerPrefs.SetInt ("Star2", 0);
		PlayerPrefs.SetInt ("Star3", 0);
		PlayerPrefs.SetInt ("Star4", 0);
		PlayerPrefs.SetInt ("Star5", 0);
		PlayerPrefs.SetInt ("Star6", 0);
		PlayerPrefs.SetInt ("Star7", 0);
		PlayerPrefs.SetInt ("Star8", 0);
		PlayerPrefs.SetInt ("Star9", 0);
		PlayerPrefs.SetInt ("Star10", 0);
		PlayerPrefs.SetInt ("Star11", 0);
		PlayerPrefs.SetInt ("Star12", 0);
		PlayerPrefs.SetInt ("Star13", 0);
		PlayerPrefs.SetInt ("Star14", 0);
		PlayerPrefs.SetInt ("Star15", 0);
		PlayerPrefs.SetInt ("Star16", 0);
		PlayerPrefs.SetInt ("Star17", 0);
		PlayerPrefs.SetInt ("Star18", 0);
		PlayerPrefs.SetInt ("Star19", 0);
		PlayerPrefs.SetInt ("Star20", 0);
		PlayerPrefs.SetInt ("Star21", 0);
		PlayerPrefs.SetInt ("Star22", 0);
		PlayerPrefs.SetInt ("Star23", 0);
		PlayerPrefs.SetInt ("Star24", 0);
		PlayerPrefs.SetInt ("Star25", 0);
		PlayerPrefs.SetInt ("Car1Texture", 11);
		PlayerPrefs.SetInt ("Car2Texture", 0);
		PlayerPrefs.SetInt ("Car3Texture", 1);
		PlayerPrefs.SetInt ("Car4Texture", 5);
		PlayerPrefs.SetInt ("Car5Texture", 6);
		PlayerPrefs.SetInt ("Camera", 1);
	}
}
