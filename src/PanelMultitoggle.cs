/*
 * Switches a fixed set of panels by index. ShowPanel makes the indexed panel the only active one,
 * and an out-of-range index hides them all. The other methods hide one panel, flip each panel's
 * own state, or set all panels at once.
 */
using UnityEngine;

public class PanelMultitoggle : MonoBehaviour {
	public GameObject[] panels;

	public void ShowPanel(int index)
	{
		for (int i = 0; i < panels.Length; i++)
		{
			panels[i].SetActive(i == index);
		}
	}

	public void HidePanel(int index)
	{
		panels[index].SetActive(false);
	}

	public void ToggleAllPanels()
	{
		for (int i = 0; i < panels.Length; i++)
		{
			panels[i].SetActive(!panels[i].activeSelf);
		}
	}

	public void ShowAllPanels()
	{
		for (int i = 0; i < panels.Length; i++)
		{
			panels[i].SetActive(true);
		}		
	}

	public void HideAllPanels()
	{
		for (int i = 0; i < panels.Length; i++)
		{
			panels[i].SetActive(false);
		}
	}
}
