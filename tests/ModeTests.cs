/*
 * Tests ModeChangerNew over five modes. The fixture fills its four parallel object arrays and five
 * image-swap buttons, then runs one frame so Start shows mode 0, and each test reads which root is
 * shown.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ModeTests : SceneTest {
	private Sprite on = new Sprite(), off = new Sprite();
	private ModeChangerNew changer;

	public ModeTests() {
		changer = new GameObject("modes").AddComponent<ModeChangerNew>();
		changer.modeRoots = Objects("root");
		changer.modeSubdivisions = Objects("subdivision");
		changer.movieButtons = Objects("movie");
		changer.presetViewPanels = Objects("preset");
		changer.modeImageSwaps = Enumerable.Range(0, 5).Select(i => MakeButton<ButtonImageSwap>("button" + i)).ToArray();
		foreach (ButtonImageSwap swap in changer.modeImageSwaps) {
			swap.onSprite = on;
			swap.offSprite = off;
		}
		Host.Frame(0);
	}

	private static GameObject[] Objects(string name) => Enumerable.Range(0, 5).Select(i => new GameObject(name + i)).ToArray();

	/// <summary>
	/// Single throws unless exactly one root is active, so every assertion also checks that one
	/// mode alone is shown.
	/// </summary>
	private int Shown() => System.Array.IndexOf(changer.modeRoots, changer.modeRoots.Single(root => root.activeSelf));

	[Fact]
	public void StartShowsModeZeroAndHashedNextStepsToOneThenFour() {
		Assert.Equal(0, Shown());
		Assert.Equal(new[] { on, off, off, off, off }, changer.modeImageSwaps.Select(swap => swap.GetComponent<Image>().sprite));
		changer.ShowNextHashed();
		Assert.Equal(1, Shown());
		changer.ShowNextHashed();
		Assert.Equal(4, Shown());
	}

	[Fact]
	public void StepsWrapBothWaysAndHashedStepsGoBackThroughTheHash() {
		// Plain steps wrap: back from 0 gives 4 and forward from 4 gives 0. Hashed steps back from
		// 0 give 3, then 2.
		changer.ShowPrev();
		Assert.Equal(4, Shown());
		changer.ShowNext();
		Assert.Equal(0, Shown());
		changer.ShowPrevHashed();
		Assert.Equal(3, Shown());
		changer.ShowPrevHashed();
		Assert.Equal(2, Shown());
	}

	[Fact]
	public void EachModeButtonPicksItsMode() {
		// Each mode method picks its fixed index whatever the current one is.
		changer.ToggleQuartersAltMode();
		Assert.Equal(4, Shown());
		changer.ToggleEighthsMode();
		Assert.Equal(3, Shown());
		changer.ToggleQuartersMode();
		Assert.Equal(2, Shown());
		changer.ToggleDoublesMode();
		Assert.Equal(1, Shown());
		changer.ToggleSingleMode();
		Assert.Equal(0, Shown());
	}
}
