/*
 * Keeps a UIStateToggleBtn in step with the ShouldShowHomeScreen preference. Start sets button
 * state 1 when the stored value is 1 or unset, and 0 otherwise. SetShowHome writes 0 for button
 * state 0 and 1 for any other state.
 */
using UnityEngine;

public class SetShowHomeBehaviour : MonoBehaviour {

	// Use this for initialization
	void Start () {
		UIStateToggleBtn shbButton = transform.GetComponent<UIStateToggleBtn>();
		int showHomeInt = PlayerPrefs.GetInt("ShouldShowHomeScreen", 1);
		if (showHomeInt == 1)
		{
			shbButton.SetState (1);
			PlayerPrefs.SetInt("ShouldShowHomeScreen", 1);
		}
		else
		{
			shbButton.SetState (0);
		}
	}

	public void SetShowHome()
	{
		UIStateToggleBtn shbButton = transform.GetComponent<UIStateToggleBtn>();
		if (shbButton.StateNum == 0)
		{
			PlayerPrefs.SetInt ("ShouldShowHomeScreen", 0);
		}
		else
		{
			PlayerPrefs.SetInt ("ShouldShowHomeScreen", 1);
		}
	}
}
