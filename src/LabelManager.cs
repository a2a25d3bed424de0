using UnityEngine;

/// <summary>
/// The label of this project is the one that tempInterface draws.
/// </summary>
public class LabelManager : MonoBehaviour {

	private tempInterface labelInterface;
	// Use this for initialization
	void Start () {
		labelInterface = (tempInterface)FindObjectOfType (typeof(tempInterface));
	}

	public void HideLabel()
	{
		labelInterface.ShowHideLabel (false, "", new Vector2 (0, 0));
	}
}
