/*
 * Checks that the two toggle components each hide and show their own part of one model, and that
 * neither hides the last part still visible. The constructor builds a toggle manager, a model with
 * two child parts, and one toggle of each kind wired to one part. The newer toggle also swaps its
 * button's sprite between on and off.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ToggleTests : SceneTest {
	/// <summary>
	/// Separate sprite instances let Assert.Same tell which sprite the button was given.
	/// </summary>
	private Sprite on = new Sprite(), off = new Sprite();
	private GameObject[] parts = new GameObject[2];
	private ToggleObjectOnOff ezToggle;
	private ToggleObjectOnOffNew toggle;

	public ToggleTests() {
		new GameObject("toggle manager").AddComponent<ObjectToggleManager>();
		GameObject model = new GameObject("model");
		parts[0] = Child("crust", model);
		parts[1] = Child("mantle", model);
		// This toggle lives on the same object as a UIStateToggleBtn, whose StateNum the second
		// test reads back.
		ezToggle = new GameObject("crust toggle").AddComponent<UIStateToggleBtn>().gameObject.AddComponent<ToggleObjectOnOff>();
		ezToggle.objectToToggle = parts[0];
		toggle = MakeButton<ToggleObjectOnOffNew>("mantle toggle");
		toggle.objectToToggle = parts[1];
		toggle.onSprite = on;
		toggle.offSprite = off;
		Host.Frame(0);
	}

	[Fact]
	public void EachToggleHidesAndShowsItsPart() {
		// Each call flips its part, so two calls must bring crust back to active.
		ezToggle.ToggleObject();
		Assert.False(parts[0].activeSelf);
		ezToggle.ToggleObject();
		Assert.True(parts[0].activeSelf);
		toggle.ToggleObject();
		Assert.False(parts[1].activeSelf);
		// Hiding the part is expected to show the off sprite, and showing it again the on sprite.
		Assert.Same(off, toggle.GetComponent<Image>().sprite);
		toggle.ToggleObject();
		Assert.True(parts[1].activeSelf);
		Assert.Same(on, toggle.GetComponent<Image>().sprite);
	}

	[Fact]
	public void TheLastVisiblePartIsNotHidden() {
		// Hide mantle so crust is the only part still visible.
		toggle.ToggleObject();
		// Setting state 1 first shows that a refused hide puts the button back to state 0.
		ezToggle.GetComponent<UIStateToggleBtn>().SetToggleState(1);
		ezToggle.ToggleObject();
		Assert.True(parts[0].activeSelf);
		Assert.Equal(0, ezToggle.GetComponent<UIStateToggleBtn>().StateNum);
		toggle.ToggleObject();
		ezToggle.ToggleObject();
		// The sprite is forced to off so the refused hide must be seen setting it back to on.
		toggle.GetComponent<Image>().sprite = off;
		toggle.ToggleObject();
		Assert.True(parts[1].activeSelf);
		Assert.Same(on, toggle.GetComponent<Image>().sprite);
	}
}
