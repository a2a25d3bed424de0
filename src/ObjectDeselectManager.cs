/*
 * Tracks the one object that is currently selected, together with its mesh, as each
 * ObjectLabelData reports a selection. Picking the same object or mesh again deselects it: its
 * mesh is restored, the label is hidden, and the method returns true. Any other pick restores the
 * previous object, records the new one and returns false.
 */
using UnityEngine;

public class ObjectDeselectManager : MonoBehaviour {

	private ObjectLabelData currentlySelectedCollider;
	private MeshRenderer currentlySelectedMesh;
	private LabelManager labelManager;
	// Use this for initialization
	void Start () {
		labelManager = (LabelManager)FindObjectOfType (typeof(LabelManager));
	}
	
	public bool newObjectSelected( ObjectLabelData newSelectedCollider, MeshRenderer newVisibleMesh )
	{
		if (currentlySelectedCollider != null)
		{
			if (newSelectedCollider == currentlySelectedCollider || newVisibleMesh == currentlySelectedMesh)
			{
				currentlySelectedCollider.RestoreMesh();
				currentlySelectedCollider = null;
				currentlySelectedMesh = null;
				labelManager.HideLabel();
				return true;
			}
		}
		if (currentlySelectedCollider != null)
		{
			currentlySelectedCollider.RestoreMesh();
		}
		currentlySelectedCollider = newSelectedCollider;
		currentlySelectedMesh = newVisibleMesh;
		return false;
	}
}
