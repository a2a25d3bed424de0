/*
 * Tests the stored show-home setting through both the EZ GUI button and the newer sprite button.
 * Each test starts with empty PlayerPrefs, and the first frame's Start calls read or write the
 * setting.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShowHomeTests : SceneTest {
	private Sprite show = new Sprite(), hide = new Sprite();
	private UIStateToggleBtn ezButton;
	private SetShowHomeBehaviour ezShowHome;
	private SetShowHomeBehaviorNew showHome;

	public ShowHomeTests() {
		ezButton = new GameObject("show home (EZ GUI)").AddComponent<UIStateToggleBtn>();
		ezShowHome = ezButton.gameObject.AddComponent<SetShowHomeBehaviour>();
		showHome = MakeButton<SetShowHomeBehaviorNew>("show home");
		showHome.showSprite = show;
		showHome.hideSprite = hide;
	}

	[Fact]
	public void BothButtonsKeepTheSetting() {
		// Setting 0 before the first frame leaves the EZ button in state 0 and the new button on
		// showSprite.
		PlayerPrefs.SetInt("ShouldShowHomeScreen", 0);
		Host.Frame(0);
		Assert.Equal(0, ezButton.StateNum);
		Assert.Same(show, showHome.GetComponent<Image>().sprite);
		showHome.SwapShowHome();
		Assert.Equal(1, PlayerPrefs.GetInt("ShouldShowHomeScreen", -1));
		Assert.Same(hide, showHome.GetComponent<Image>().sprite);
		ezButton.SetToggleState(0);
		ezShowHome.SetShowHome();
		Assert.Equal(0, PlayerPrefs.GetInt("ShouldShowHomeScreen", -1));
	}

	[Fact]
	public void AMissingSettingMeansShow() {
		// With only the new button active, a frame with no stored setting writes 1. After
		// clearing, the EZ button's first frame does the same and sets state 1.
		ezButton.gameObject.SetActive(false);
		Host.Frame(0);
		Assert.Equal(1, PlayerPrefs.GetInt("ShouldShowHomeScreen", -1));
		Assert.Same(hide, showHome.GetComponent<Image>().sprite);
		PlayerPrefs.DeleteAll();
		ezButton.gameObject.SetActive(true);
		Host.Frame(0);
		Assert.Equal(1, PlayerPrefs.GetInt("ShouldShowHomeScreen", -1));
		Assert.Equal(1, ezButton.StateNum);
	}
}
