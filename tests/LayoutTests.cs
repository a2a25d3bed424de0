using UnityEngine;
using Xunit;
using static ScreenRelativePosition;

public class LayoutTests : SceneTest {
	public LayoutTests() {
		Screen.width = 1500;
		Screen.height = 1000;
		Screen.dpi = 163;
		Camera camera = new GameObject("camera").AddComponent<Camera>();
		camera.orthographicSize = 5;
		camera.aspect = 1.5f;
	}

	// Places an object as a scene load does: its fields filled before its Awake.
	private static Transform Place(Vector2 offsetPoints, Vector2 sizePoints, bool sizeIsPercent, params AnchorPoints[] anchors) {
		GameObject placed = new GameObject("placed");
		placed.SetActive(false);
		ScreenRelativePosition position = placed.AddComponent<ScreenRelativePosition>();
		position._offsetPoints = offsetPoints;
		position._offsetIsPercent = new VectorBool();
		position._sizePoints = sizePoints;
		position._sizeIsPercent = new VectorBool { x = sizeIsPercent, y = sizeIsPercent };
		position._anchors = anchors;
		placed.SetActive(true);
		return placed.transform;
	}

	[Fact]
	public void TopAnchorOffsetMovesDownFromTheTopEdge() {
		Transform placed = Place(new Vector2(0, 100), new Vector2(300, 200), false, AnchorPoints.TOP);
		Assert.Equal(3, placed.localPosition.y, 3);
	}
}
