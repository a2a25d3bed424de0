/*
 * Shows or hides one panel object with SetActive and tracks visibility in a flag read from the
 * panel in Start. The flag only follows changes made through these methods, and TogglePanel
 * decides by the flag.
 */
using UnityEngine;

public class PanelToggleNew : MonoBehaviour {
    private bool isPanelVisible;
	public GameObject panelParent;
	// Use this for initialization
	void Start () {
        isPanelVisible = panelParent.activeSelf;
	}

    public bool ShowPanel()
    {
        isPanelVisible = true;
        panelParent.SetActive(true);
        return true;
    }

    public bool HidePanel()
    {
        isPanelVisible = false;
        panelParent.SetActive(false);
        return true;
    }

    public void TogglePanel()
    {
        if (!isPanelVisible)
        {
            ShowPanel();
        }
        else
        {
            HidePanel();
        }
    }
}
