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
		changer.modeImageSwaps = Objects("button").Select(button => {
			button.AddComponent<Image>();
			button.AddComponent<Button>();
			ButtonImageSwap swap = button.AddComponent<ButtonImageSwap>();
			swap.onSprite = on;
			swap.offSprite = off;
			return swap;
		}).ToArray();
		Host.Frame(0);
	}

	private static GameObject[] Objects(string name) => Enumerable.Range(0, 5).Select(i => new GameObject(name + i)).ToArray();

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
}
