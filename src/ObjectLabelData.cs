/*
 * A selectable object that highlights its mesh renderer by swapping in highlightedMaterial, after
 * first asking the scene's ObjectDeselectManager whether the click was a deselect. The original
 * material and shader are captured on the first highlight. RestoreMesh reuses them when the
 * manager moves the selection away.
 */
using UnityEngine;

public class ObjectLabelData : MonoBehaviour {

	public string title;
	public Shader selectedShader;
	private Shader normalShader;
	public MeshRenderer visibleMeshRenderer;
	public Material highlightedMaterial;
	private Material normalMaterial;
	private ObjectDeselectManager deselectMgr;

	// Use this for initialization
	void Start () {
		deselectMgr = (ObjectDeselectManager)FindObjectOfType( typeof(ObjectDeselectManager) );
	}

	public void SwapMesh( GameObject hitObject )
	{
		Transform hitChild = hitObject.transform;
		Transform hitParent = hitChild.parent.parent;
		// A true result means this object was just deselected and already restored, so no
		// highlight is applied.
		if (deselectMgr.newObjectSelected(this, visibleMeshRenderer))
		{
			return;
		}
        if (visibleMeshRenderer != null)
        {
			// These are captured only once, so later highlights cannot overwrite the stored
			// originals with the highlight material.
			if (normalShader == null)
			{
				normalShader = visibleMeshRenderer.material.shader;
			}
			if (normalMaterial == null)
			{
				normalMaterial = visibleMeshRenderer.material;
			}
            if (highlightedMaterial != null)
            {
				visibleMeshRenderer.material = highlightedMaterial;
            }
        }
	}

	public void RestoreMesh()
	{
		if (visibleMeshRenderer != null)
		{
			if (normalShader != null)
			{
				visibleMeshRenderer.material.shader = normalShader;
			}
			if (normalMaterial != null)
			{
				visibleMeshRenderer.material = normalMaterial;
			}
		}
	}
}
