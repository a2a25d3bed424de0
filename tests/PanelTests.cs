/*
 * Tests the panel scripts through the shown state of plain objects: ModeChange carrying the preset
 * panel's state across a mode swap, PanelToggle's half-second guard, PanelToggleNew toggling from
 * the scene's state, and PanelMultitoggle's single and all-panel calls.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PanelTests : SceneTest {
	private static bool[] Shown(GameObject[] panels) => panels.Select(panel => panel.activeSelf).ToArray();

	[Fact]
	public void ModeChangeCarriesThePresetPanelsShownStateToTheNewMode() {
		ModeChange modes = new ModeChange(2);
		for (int i = 0; i < 2; i++) {
			modes.modeRoots[i] = new GameObject("root" + i);
			modes.modeInterfaceRoots[i] = new GameObject("interface" + i);
			modes.modePresetViewsRoots[i] = new GameObject("presets" + i).AddComponent<UIPanel>();
			modes.modePresetViewsRoots[i].gameObject.SetActive(false);
		}
		modes.panelToggleScript = new GameObject("preset toggle").AddComponent<PanelToggle>();
		modes.Init();
		Host.Frame(0);
		// Mode 0's panel is shown first, so the swap must show mode 1's panel and hide mode 0's.
		modes.panelToggleScript.showPanel();
		modes.ModeSwap(1);
		Assert.Equal(new[] { false, true }, Shown(modes.modeRoots));
		Assert.Equal(new[] { false, true }, Shown(modes.modeInterfaceRoots));
		Assert.Equal(new[] { false, true }, Shown(modes.modePresetViewsRoots.Select(panel => panel.gameObject).ToArray()));
	}

	[Fact]
	public void PanelToggleIgnoresCallsWithinHalfASecondAndTakesOneAfter() {
		UIPanel panel = new GameObject("panel").AddComponent<UIPanel>();
		PanelToggle toggle = new GameObject("toggle").AddComponent<PanelToggle>();
		toggle.setNewPanel(panel);
		panel.gameObject.SetActive(false);
		Host.Frame(0);
		// The show is accepted at clock 0. At 0.4 s hidePanel returns false and changes nothing;
		// at 0.6 s togglePanel is taken and hides the panel.
		Assert.True(toggle.showPanel());
		Assert.True(panel.gameObject.activeSelf);
		Host.Frame(0.4f);
		Assert.False(toggle.hidePanel());
		Assert.True(panel.gameObject.activeSelf);
		Host.Frame(0.2f);
		toggle.togglePanel();
		Assert.False(panel.gameObject.activeSelf);
	}

	[Fact]
	public void PanelToggleNewTogglesFromTheSceneState() {
		PanelToggleNew toggle = new GameObject("toggle").AddComponent<PanelToggleNew>();
		toggle.panelParent = new GameObject("panel");
		Host.Frame(0);
		// The panel object starts active, so the first TogglePanel hides it.
		toggle.TogglePanel();
		Assert.False(toggle.panelParent.activeSelf);
		toggle.ShowPanel();
		Assert.True(toggle.panelParent.activeSelf);
		toggle.HidePanel();
		Assert.False(toggle.panelParent.activeSelf);
	}

	[Fact]
	public void MultitoggleShowsOneTogglesEachAndShowsOrHidesAll() {
		PanelMultitoggle multitoggle = new GameObject("panels").AddComponent<PanelMultitoggle>();
		multitoggle.panels = new[] { new GameObject("a"), new GameObject("b"), new GameObject("c") };
		multitoggle.ShowPanel(1);
		Assert.Equal(new[] { false, true, false }, Shown(multitoggle.panels));
		// ToggleAllPanels flips each panel on its own: false, true, false becomes true, false,
		// true.
		multitoggle.ToggleAllPanels();
		Assert.Equal(new[] { true, false, true }, Shown(multitoggle.panels));
		multitoggle.HidePanel(0);
		Assert.Equal(new[] { false, false, true }, Shown(multitoggle.panels));
		multitoggle.ShowAllPanels();
		Assert.Equal(new[] { true, true, true }, Shown(multitoggle.panels));
		multitoggle.HideAllPanels();
		Assert.Equal(new[] { false, false, false }, Shown(multitoggle.panels));
		multitoggle.ShowAllPanels();
		// Index 3 is past the last of three panels, yet ShowPanel still hides the others, leaving
		// none shown.
		multitoggle.ShowPanel(3);
		Assert.Equal(new[] { false, false, false }, Shown(multitoggle.panels));
	}
}
