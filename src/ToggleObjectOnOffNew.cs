/*
 * Toggles one object's active state from a UI Button, showing onSprite while the object is active
 * and offSprite otherwise. Start registers the object with the scene's ObjectToggleManager.
 * ToggleObject consults that manager so the last active registered object is not hidden. If no
 * object is assigned, both methods do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToggleObjectOnOffNew : MonoBehaviour
{
    public Sprite onSprite;
    public Sprite offSprite;
    public GameObject objectToToggle;
    private GameObject objectParent;
    private GameObject[] objectSiblings;
    private ObjectToggleManager objMgr;
    private Button thisButton;

    // Use this for initialization
    void Start()
    {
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
        thisButton = transform.GetComponent<Button>();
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
            // A refused hide keeps onSprite, because the object stays active.
            SetImage(true);
            return;
        }
        objectToToggle.SetActive(!objectToToggle.activeSelf);
        // The sprite follows the object's new activeSelf, so hiding the object shows offSprite.
        SetImage(objectToToggle.activeSelf);
    }

    private void SetImage(bool turnOn)
    {
        Image buttonImage = thisButton.image;
        if (turnOn)
        {
            buttonImage.sprite = onSprite;
        }
        else
        {
            buttonImage.sprite = offSprite;
        }
    }
}
