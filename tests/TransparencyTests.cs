/*
 * Checks both transparency managers against one part carrying a MeshRenderer and a
 * TransparencyMaterialSwap that holds an opaque and a transparent material. The newer manager is
 * driven by a direct call and also swaps its button sprite. The older one is reached only through
 * Invoke by method name.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TransparencyTests : SceneTest {
	/// <summary>
	/// Distinct material instances let Assert.Same show which material the renderer holds.
	/// </summary>
	private Material opaque = new Material(), transparent = new Material();
	private Sprite on = new Sprite(), off = new Sprite();
	private TransparencyManager manager;
	private TransparencyManagerNew managerNew;
	private MeshRenderer part;

	public TransparencyTests() {
		manager = new GameObject("transparency").AddComponent<TransparencyManager>();
		managerNew = MakeButton<TransparencyManagerNew>("transparency button");
		managerNew.onSprite = on;
		managerNew.offSprite = off;
		GameObject partObject = new GameObject("part");
		part = partObject.AddComponent<MeshRenderer>();
		TransparencyMaterialSwap swap = partObject.AddComponent<TransparencyMaterialSwap>();
		swap._opaqueMat = opaque;
		swap._transparentMat = transparent;
		Host.Frame(0);
	}

	[Fact]
	public void NewManagerSwapsEachPartAndItsButtonsSprite() {
		// The first toggle is expected to make the part opaque and show the off sprite, and the
		// second to undo both.
		managerNew.ToggleTransparency();
		Assert.Same(opaque, part.material);
		Assert.Same(off, managerNew.GetComponent<Image>().sprite);
		managerNew.ToggleTransparency();
		Assert.Same(transparent, part.material);
		Assert.Same(on, managerNew.GetComponent<Image>().sprite);
	}

	[Fact]
	public void EzGuiManagerCalledByNameSwapsEachPart() {
		// Invoke with a zero delay does not run the method at once, so a frame is run before the
		// material is checked.
		manager.Invoke("ToggleTransparency", 0);
		Host.Frame(0);
		Assert.Same(opaque, part.material);
		manager.Invoke("ToggleTransparency", 0);
		Host.Frame(0);
		Assert.Same(transparent, part.material);
	}
}
