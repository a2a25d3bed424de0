/*
 * Tests part selection on a 1920 × 1080 screen. Each of two parts has a collider child, its own
 * normal material and a shared highlighted one, and a tap hands the collider to SwapMesh. One
 * frame in the fixture runs Start so LabelManager can find the interface.
 */
using UnityEngine;
using Xunit;

public class SelectionTests : SceneTest {
	private Material highlighted = new Material();
	private Material[] normal = { new Material(), new Material() };
	private ObjectLabelData[] parts = new ObjectLabelData[2];
	private tempInterface labels;

	public SelectionTests() {
		Screen.width = 1920;
		Screen.height = 1080;
		new GameObject("deselect manager").AddComponent<ObjectDeselectManager>();
		new GameObject("label manager").AddComponent<LabelManager>();
		labels = new GameObject("interface").AddComponent<tempInterface>();
		GameObject model = new GameObject("model");
		for (int i = 0; i < 2; i++) {
			GameObject part = Child("part" + i, model);
			Child("collider", part);
			parts[i] = part.AddComponent<ObjectLabelData>();
			parts[i].visibleMeshRenderer = part.AddComponent<MeshRenderer>();
			parts[i].visibleMeshRenderer.material = normal[i];
			parts[i].highlightedMaterial = highlighted;
		}
		Host.Frame(0);
	}

	/// <summary>
	/// GetChild(0) is the collider, each part's only child.
	/// </summary>
	private void Tap(int part) => parts[part].SwapMesh(parts[part].transform.GetChild(0).gameObject);

	[Fact]
	public void TappingAPartHighlightsItAndRestoresThePartSelectedBefore() {
		Tap(0);
		Assert.Same(highlighted, parts[0].visibleMeshRenderer.material);
		Tap(1);
		Assert.Same(normal[0], parts[0].visibleMeshRenderer.material);
		Assert.Same(highlighted, parts[1].visibleMeshRenderer.material);
	}

	[Fact]
	public void TappingTheSelectedPartAgainRestoresItAndHidesTheLabel() {
		Tap(0);
		labels.ShowHideLabel(true, "part0", new Vector2(10, 100));
		Tap(0);
		Assert.Same(normal[0], parts[0].visibleMeshRenderer.material);
		// A frame with no output means OnGUI drew no label.
		Assert.Empty(Output(() => Host.Frame(0)));
	}

	[Fact]
	public void TheLabelIsDrawnAtTheFlippedPointATenthOfTheScreenInSize() {
		labels.ShowHideLabel(true, "crust", new Vector2(10, 100));
		// y is flipped from the bottom, 1080 − 100 = 980, and the size is a tenth of the screen,
		// 192 by 108.
		Assert.Equal(new[] { "Label " + new Rect(10, 980, 192, 108) + " crust" }, Output(() => Host.Frame(0)));
		labels.ShowHideLabel(false, "crust", new Vector2(10, 100));
		Assert.Empty(Output(() => Host.Frame(0)));
	}
}
