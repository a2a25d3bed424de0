/*
 * Shows and hides one current UIPanel through BringIn and Dismiss, and locks out new requests for
 * half a second after each call. setNewPanel swaps the target panel and carries the old panel's
 * active state over to the new one. A panel must be set before showPanel or hidePanel is called.
 */
using UnityEngine;

public class PanelToggle : MonoBehaviour {
	private UIPanel currentPanel;
	private bool isPanelVisible;
	private bool isTransforming;

	public void setNewPanel(UIPanel newPanel)
	{
		if (currentPanel != null)
		{
			newPanel.gameObject.SetActive(currentPanel.gameObject.activeSelf);
			currentPanel.gameObject.SetActive(false);
		}
		currentPanel = newPanel;
	}

	public bool showPanel()
	{
		if (isTransforming)
			return false;
		isTransforming = true;
		// While the lock is set, show and hide return false, and togglePanel ignores that result.
		Invoke("resetTransition", 0.5f);
		currentPanel.BringIn ();
        isPanelVisible = true;
		return true;
	}

	public bool hidePanel()
	{
		if (isTransforming)
			return false;
		isTransforming = true;
		Invoke("resetTransition", 0.5f);
		currentPanel.Dismiss ();
		isPanelVisible = false;
		return true;
	}

	public void togglePanel()
	{
		if (!isPanelVisible)
		{
			showPanel ();
		}
		else
		{
			hidePanel ();
		}
	}

	private void resetTransition()
	{
		isTransforming = false;
	}
}
