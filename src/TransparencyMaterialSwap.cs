/*
 * Swaps a MeshRenderer's material between an opaque and a transparent one, registering itself in
 * Awake with the two transparency managers that call ToggleTransparency.
 */
using UnityEngine;

[RequireComponent (typeof (MeshRenderer))]
public class TransparencyMaterialSwap : MonoBehaviour
{
	public Material _opaqueMat;
	public Material _transparentMat;
	private MeshRenderer _myRenderer;
	
	
	private void Awake()
	{
		TransparencyManager tman=FindObjectOfType<TransparencyManager>();
		TransparencyManagerNew tman2=FindObjectOfType<TransparencyManagerNew>();
		// Both manager types must be in the scene, since each found instance is used without a
		// null check.
		tman.AddSwapperToManagedSwappers(this);
		tman2.AddSwapperToManagedSwappers(this);
		
		_myRenderer=gameObject.GetComponent<MeshRenderer>();
	}
	
	public void ToggleTransparency(bool shouldBecomeTransparent)
	{
		if(shouldBecomeTransparent)
		{
			_myRenderer.material=_transparentMat;
		}
		else
		{
			_myRenderer.material=_opaqueMat;
		}
	}
	
	
}
