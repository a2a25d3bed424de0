/*
 * A component that shows one of several modes at a time by switching five parallel per-mode arrays
 * together: roots, button images, subdivisions, movie buttons and preset panels. Start activates
 * index 0 and deactivates every other index, and ModeSwap hides the current index and shows the
 * new one. ShowNext and ShowPrev step through mode indices directly. The hashed pair steps a
 * separate position that conversionHash maps to a mode index. ShowNext, ShowPrev and the Toggle
 * methods leave currentHashNumber unchanged, so the hashed cycle resumes from its own position.
 */
using UnityEngine;

public class ModeChangerNew : MonoBehaviour {

	public GameObject[] modeRoots;
	public ButtonImageSwap[] modeImageSwaps;
	public GameObject[] modeSubdivisions;
    public GameObject[] movieButtons;
    public GameObject[] presetViewPanels;
	private int currentModeNumber;
	private int currentHashNumber;
	private int[] conversionHash;

	void Start () {
		int length = modeRoots.Length;
		modeRoots[0].SetActive (true);
		modeImageSwaps [0].SwapImage (true);
		modeSubdivisions [0].SetActive (true);
        movieButtons[0].SetActive(true);
        presetViewPanels[0].SetActive(true);
        for (int i = 1; i < length; i++) {
						modeRoots [i].SetActive (false);
			modeImageSwaps[i].SwapImage(false);
			modeSubdivisions[i].SetActive (false);
            movieButtons[i].SetActive(false);
            presetViewPanels[i].SetActive(false);
        }
		// Stepping forward from position 0 visits modes 0, 1, 4, 2, 3 and then wraps. The table
		// has five entries, so the hashed methods need modeRoots.Length to be at most five.
		conversionHash = new int[5] {0,1,4,2,3};
		currentModeNumber = 0;
		currentHashNumber = 0;

	}

	private void ModeSwap( int newModeNumber )
	{
		if (newModeNumber != currentModeNumber)
		{
			modeRoots[currentModeNumber].SetActive(false);
			modeRoots[newModeNumber].SetActive(true);
			modeImageSwaps[currentModeNumber].SwapImage(false);
			modeImageSwaps[newModeNumber].SwapImage(true);
			modeSubdivisions[currentModeNumber].SetActive(false);
			modeSubdivisions[newModeNumber].SetActive(true);
            movieButtons[currentModeNumber].SetActive(false);
            movieButtons[newModeNumber].SetActive(true);
            presetViewPanels[currentModeNumber].SetActive(false);
            presetViewPanels[newModeNumber].SetActive(true);
            currentModeNumber = newModeNumber;
		}
	}

	public void ShowNextHashed()
	{
		// With five modes at position 4, (4 + 1) % 5 gives 0, which maps to mode 0.
		int nexthashnumber = (currentHashNumber + 1) % modeRoots.Length;
		ModeSwap(conversionHash[nexthashnumber]);
		currentHashNumber = nexthashnumber;
	}
	public void ShowPrevHashed()
	{
		// Going back from position 0 wraps to the last position, Length - 1.
		int prevhashnumber = currentHashNumber - 1;
		if (prevhashnumber < 0)
		{
			prevhashnumber = modeRoots.Length - 1;
		}
		ModeSwap(conversionHash[prevhashnumber]);
		currentHashNumber = prevhashnumber;
	}
	
	public void ShowNext()
	{
		int nextnumber = (currentModeNumber + 1) % modeRoots.Length;
		ModeSwap(nextnumber);
	}
	public void ShowPrev()
	{
		int prevnumber = currentModeNumber - 1;
		if (prevnumber < 0)
		{
			prevnumber = modeRoots.Length - 1;
		}
		ModeSwap(prevnumber);
	}
	public void ToggleSingleMode()
	{
		ModeSwap(0);
	}
	public void ToggleDoublesMode()
	{
		ModeSwap(1);
	}

	public void ToggleQuartersMode()
	{
		ModeSwap(2);
	}

	public void ToggleEighthsMode()
	{
		ModeSwap(3);
	}

	public void ToggleQuartersAltMode()
	{
		ModeSwap(4);
	}
}
