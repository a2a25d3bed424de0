/*
 * A plain class, not a component, that keeps one of several modes active. Each mode index owns a
 * scene root, an interface root and a UIPanel that is handed to a PanelToggle. The constructor
 * only sizes the arrays, so callers must fill every slot and assign panelToggleScript before
 * calling Init. Init shows mode 0 and hides the rest, and ModeSwap then moves between indices.
 */
using UnityEngine;

public class ModeChange {

	public GameObject[] modeRoots;
	public GameObject[] modeInterfaceRoots;
	public UIPanel[] modePresetViewsRoots;
	private int currentModeNumber;
	public PanelToggle panelToggleScript;

	public ModeChange( int numModes )
	{
		modeRoots = new GameObject[numModes];
		modeInterfaceRoots = new GameObject[numModes];
		modePresetViewsRoots = new UIPanel[numModes];
		currentModeNumber = 0;
	}

	public void Init()
	{
		int length = modeRoots.Length;
		modeRoots[0].SetActive (true);
		modeInterfaceRoots[0].SetActive (true);		
		panelToggleScript.setNewPanel (modePresetViewsRoots[0]);
		for (int i = 1; i < length; i++)
		{
			modeRoots[i].SetActive(false);
			modeInterfaceRoots[i].SetActive(false);
		}
	}

	public void ModeSwap( int newModeNumber )
	{
		// Asking for the current index does nothing, so the panel is not handed over again.
		if (newModeNumber != currentModeNumber)
		{
			modeRoots[currentModeNumber].SetActive(false);
			modeRoots[newModeNumber].SetActive(true);
			modeInterfaceRoots[currentModeNumber].SetActive (false);
			modeInterfaceRoots[newModeNumber].SetActive (true);
			panelToggleScript.setNewPanel (modePresetViewsRoots[newModeNumber]);
			currentModeNumber = newModeNumber;
		}
	}
}
