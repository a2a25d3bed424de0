/*
 * Holds registered TransparencyMaterialSwap components and flips one shared flag, which starts
 * true, passing the new value to each swapper. ToggleTransparency is private, so only this class
 * can trigger it.
 */
using UnityEngine;

public class TransparencyManager : MonoBehaviour {

	private System.Collections.Generic.List<TransparencyMaterialSwap> _materialSwappers = new System.Collections.Generic.List<TransparencyMaterialSwap>();
	private bool _isTransparent = true;

	public void AddSwapperToManagedSwappers(TransparencyMaterialSwap newSwapper)
	{
		_materialSwappers.Add (newSwapper);
	}

	private void ToggleTransparency()
	{
		_isTransparent = !_isTransparent;
		foreach (TransparencyMaterialSwap swapper in _materialSwappers)
		{
			swapper.ToggleTransparency(_isTransparent);
		}
	}
}
