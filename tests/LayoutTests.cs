/*
 * Checks where ScreenRelativePosition puts and sizes an object on a 1500 × 1000 screen whose
 * camera sees 15 × 10 world units, 100 pixels to a unit. Place fills the fields while the object
 * is inactive, then activates it, and no frame runs, so Awake alone does the placement.
 */
using System.Linq;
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
		// At dpi 163, 100 points come to 1 unit and the 200-point height to 2 units: 5 − 1 − 2/2 =
		// 3.
		Assert.Equal(3, placed.localPosition.y, 3);
	}

	[Fact]
	public void PointsScaleByDpiAndAnchorToTheLeftAndBottomThroughTheMainCamera() {
		Screen.dpi = 326;
		Transform placed = null;
		// At dpi 326 each point counts double, so the size is 2 units: x = −7.5 + 1 + 1 = −5.5 and
		// y = −5 + 1 + 1 = −3.
		Assert.StartsWith("Warning: MISSING CAMERA", Output(() => placed = Place(new Vector2(50, 50), new Vector2(100, 100), false,
			AnchorPoints.LEFT, AnchorPoints.BOTTOM)).Single());
		Assert.Equal(2, placed.localScale.x, 3);
		Assert.Equal(2, placed.localScale.y, 3);
		Assert.Equal(-5.5, placed.localPosition.x, 3);
		Assert.Equal(-3, placed.localPosition.y, 3);
	}

	[Fact]
	public void PercentSizeIsAShareOfTheScreenAndRightAnchorsFromTheRightEdge() {
		// As a share of the view the size is 0.2 × 15 = 3 by 0.1 × 10 = 1, and x = 7.5 − 1.5 − 3/2
		// = 4.5.
		Transform placed = Place(new Vector2(150, 0), new Vector2(0.2f, 0.1f), true, AnchorPoints.RIGHT);
		Assert.Equal(3, placed.localScale.x, 3);
		Assert.Equal(1, placed.localScale.y, 3);
		Assert.Equal(4.5, placed.localPosition.x, 3);
	}
}
