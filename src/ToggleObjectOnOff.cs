/*
 * A button handler that toggles one object's active state but refuses to hide it when it is the
 * only registered object still active. Start registers the object with the scene's
 * ObjectToggleManager. If no object is assigned, both methods do nothing.
 */
using UnityEngine;

public class ToggleObjectOnOff : MonoBehaviour {
	public GameObject objectToToggle;
	private GameObject objectParent;
	private GameObject[] objectSiblings;
	private UIStateToggleBtn thisButton;
    private ObjectToggleManager objMgr;
	public bool enforceOneSiblingAlwaysOn = true;

	// Use this for initialization
	void Start () {
		if (objectToToggle == null)
		{
			return;
		}
        objMgr = FindObjectOfType(typeof(ObjectToggleManager)) as ObjectToggleManager;
		objectParent = objectToToggle.transform.parent.gameObject;
		objectSiblings = new GameObject[objectParent.transform.childCount];
		for (int i = 0; i < objectSiblings.Length; i++)
		{
			objectSiblings[i] = objectParent.transform.GetChild(i).gameObject;
		}
		thisButton = gameObject.GetComponent<UIStateToggleBtn>();
        objMgr.addObjectToManagedObjects(objectToToggle);
	}

	public void ToggleObject()
	{
		if (objectToToggle == null)
		{
			return;
		}
		if (objectToToggle.activeSelf && !objMgr.areMultipleObjectsActive())
		{
			// Instead of hiding the object, a refused hide puts the button back into toggle state
			// 0.
			thisButton.SetToggleState(0);
			return;
		}
		objectToToggle.SetActive(!objectToToggle.activeSelf);
	}
}
