// The host's part that Unity plays: loads one scene holding every script of src/, runs the first
// frame, then taps buttons as a user would, running a frame after each. Sprites and materials are
// blank placeholders with names.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Main builds every object first, switches the roots on together, runs one frame, then drives the
/// scene through Tap, printing a line after each tap's frame.
/// </summary>
public static class Program {
	private static List<GameObject> roots = new List<GameObject>();

	// Root objects wait inactive until the scene is filled, so each Awake sees its fields set.
	private static GameObject Make(string name, GameObject parent = null) {
		// Deactivating before any AddComponent holds back Awake, because Host.Awaken returns at
		// once for an inactive object. A child stays active itself but out of activeInHierarchy
		// while its root is off.
		GameObject made = new GameObject(name);
		if (parent == null) {
			made.SetActive(false);
			roots.Add(made);
		}
		made.transform.parent = parent?.transform;
		return made;
	}

	private static T Make<T>(string name, GameObject parent = null) where T : Component, new() => Make(name, parent).AddComponent<T>();

	/// <summary>
	/// Button.image is the Image on the same object, so sprite-swapping scripts write there and the
	/// printed button names are read back from it.
	/// </summary>
	private static T MakeButton<T>(string name) where T : Component, new() {
		GameObject button = Make(name);
		button.AddComponent<Image>();
		button.AddComponent<Button>();
		return button.AddComponent<T>();
	}

	private static T Blank<T>(string name) where T : UnityEngine.Object, new() => new T { name = name };

	/// <summary>
	/// Uses activeInHierarchy, so a child under a hidden parent counts as hidden; nothing shown
	/// gives an empty string.
	/// </summary>
	private static string Shown(GameObject[] objects) => string.Join(",", objects.Where(o => o.activeInHierarchy).Select(o => o.name));

	/// <summary>
	/// The change function runs after the 0.2 s frame, so it sees new Starts and any Invoke that
	/// came due, such as a delay of 0 queued by tap.
	/// </summary>
	private static void Tap(string what, Action tap, Func<string> change) {
		tap();
		Host.Frame(0.2f);
		Console.WriteLine(what + ": " + change());
	}

	public static void Main() {
		Screen.width = 2048;
		Screen.height = 1536;
		Screen.dpi = 326;
		Camera camera = Make<Camera>("Main Camera");
		camera.orthographicSize = 5;
		camera.aspect = 2048f / 1536;

		TransparencyManager ezTransparency = Make<TransparencyManager>("transparency (EZ GUI)");
		TransparencyManagerNew transparency = MakeButton<TransparencyManagerNew>("transparency button");
		transparency.onSprite = Blank<Sprite>("transparent on");
		transparency.offSprite = Blank<Sprite>("transparent off");
		Make<ObjectToggleManager>("toggle manager");
		// LabelManager looks up tempInterface in Start, and FindObjectOfType searches active
		// objects only, so the interface must be active by the first frame.
		Make<ObjectDeselectManager>("deselect manager").gameObject.AddComponent<LabelManager>();
		tempInterface labels = Make<tempInterface>("interface");

		// Order matters: ModeTests tie the single, doubles, quarters, eighths and quarters-alt
		// methods to indices 0 to 4.
		string[] modeNames = { "single", "doubles", "quarters", "eighths", "quarters alt" };
		ModeChangerNew modes = Make<ModeChangerNew>("modes");
		modes.modeRoots = modeNames.Select(n => Make(n, modes.gameObject)).ToArray();
		modes.modeSubdivisions = modeNames.Select(n => Make(n + " subdivision", modes.gameObject)).ToArray();
		modes.movieButtons = modeNames.Select(n => Make<PlayMovie>(n + " movie", modes.gameObject).gameObject).ToArray();
		modes.presetViewPanels = modeNames.Select(n => Make(n + " presets", modes.gameObject)).ToArray();
		// These buttons are roots, so they stay shown in every mode; after Start only the first
		// shows its on sprite, as ModeTests check.
		modes.modeImageSwaps = modeNames.Select(n => MakeButton<ButtonImageSwap>(n + " button")).ToArray();
		foreach (ButtonImageSwap swap in modes.modeImageSwaps) {
			swap.onSprite = Blank<Sprite>("mode on");
			swap.offSprite = Blank<Sprite>("mode off");
		}
		PlayMovie movie = modes.movieButtons[0].GetComponent<PlayMovie>();
		movie.youtubeLink = "https://youtu.be/W1gWwX1hCmM";

		// ModeChange is a plain object sized by its constructor, not a component, so Init is
		// called by hand once every slot and panelToggleScript are set.
		ModeChange ezModes = new ModeChange(modeNames.Length);
		GameObject ezRoot = Make("modes (EZ GUI)");
		for (int i = 0; i < modeNames.Length; i++) {
			ezModes.modeRoots[i] = Make(modeNames[i] + " (EZ GUI)", ezRoot);
			ezModes.modeInterfaceRoots[i] = Make(modeNames[i] + " interface", ezRoot);
			ezModes.modePresetViewsRoots[i] = Make<UIPanel>(modeNames[i] + " preset panel", ezRoot);
			ezModes.modePresetViewsRoots[i].gameObject.SetActive(false);
		}
		GameObject[] ezPresetPanels = ezModes.modePresetViewsRoots.Select(p => p.gameObject).ToArray();
		ezModes.panelToggleScript = Make<PanelToggle>("preset toggle");
		ezModes.Init();

		GameObject model = Make("model");
		MeshRenderer[] parts = new MeshRenderer[3];
		GameObject[] partObjects = new GameObject[3];
		string[] partNames = { "crust", "mantle", "core" };
		for (int i = 0; i < parts.Length; i++) {
			parts[i] = Make<MeshRenderer>(partNames[i], model);
			partObjects[i] = parts[i].gameObject;
			parts[i].material = Blank<Material>(partNames[i] + " transparent");
			TransparencyMaterialSwap swap = parts[i].gameObject.AddComponent<TransparencyMaterialSwap>();
			swap._opaqueMat = Blank<Material>(partNames[i] + " opaque");
			// The transparent material is the one the part starts on, so the names in Materials
			// tell which of the two a part shows.
			swap._transparentMat = parts[i].material;
			ObjectLabelData label = parts[i].gameObject.AddComponent<ObjectLabelData>();
			label.title = partNames[i];
			label.visibleMeshRenderer = parts[i];
			label.highlightedMaterial = Blank<Material>("highlighted");
			// The collider is the part's only child, so the mantle taps reach it through
			// GetChild(0).
			Make(partNames[i] + " collider", parts[i].gameObject);
		}
		ToggleObjectOnOff ezPartToggle = Make<UIStateToggleBtn>("crust toggle (EZ GUI)").gameObject.AddComponent<ToggleObjectOnOff>();
		ezPartToggle.objectToToggle = parts[0].gameObject;
		ToggleObjectOnOffNew partToggle = MakeButton<ToggleObjectOnOffNew>("mantle toggle");
		partToggle.objectToToggle = parts[1].gameObject;
		partToggle.onSprite = Blank<Sprite>("part on");
		partToggle.offSprite = Blank<Sprite>("part off");

		PanelToggleNew helpToggle = Make<PanelToggleNew>("help toggle");
		helpToggle.panelParent = Make("help panel", helpToggle.gameObject);
		PanelMultitoggle infoPanels = Make<PanelMultitoggle>("info panels");
		infoPanels.panels = modeNames.Take(3).Select(n => Make(n + " info", infoPanels.gameObject)).ToArray();

		SetShowHomeBehaviour ezShowHome = Make<UIStateToggleBtn>("show home (EZ GUI)").gameObject.AddComponent<SetShowHomeBehaviour>();
		SetShowHomeBehaviorNew showHome = MakeButton<SetShowHomeBehaviorNew>("show home");
		showHome.showSprite = Blank<Sprite>("show home");
		showHome.hideSprite = Blank<Sprite>("hide home");

		YoutubeLoader videos = Make<YoutubeLoader>("videos");
		videos.youtubeDel = videos.gameObject.AddComponent<IYoutubeDelegate>();
		// MessengerTests show this helper outliving level loads and emptying the messenger after
		// each.
		Make<MessengerHelper>("messenger helper");
		ScreenRelativePosition homeButton = Make<ScreenRelativePosition>("home button");
		// Set directly; LayoutTests show that without it the script warns of a missing camera.
		homeButton._camera = camera;
		homeButton._offsetPoints = new Vector2(20, 20);
		// The offset is 20 by 20 points, scaled by dpi, and the size is 10 % of the screen each
		// way. By the share-of-view rule LayoutTests check, that gives a scale of about 1.33 by 1
		// on this 13.33 by 10 view.
		homeButton._offsetIsPercent = new ScreenRelativePosition.VectorBool();
		homeButton._sizePoints = new Vector2(0.1f, 0.1f);
		homeButton._sizeIsPercent = new ScreenRelativePosition.VectorBool { x = true, y = true };
		// With left and top anchors the offset runs right from the left edge and down from the
		// top.
		homeButton._anchors = new[] { ScreenRelativePosition.AnchorPoints.LEFT, ScreenRelativePosition.AnchorPoints.TOP };

		// Each root's components wake, then its children's, in the order the roots were made, with
		// all fields already set.
		foreach (GameObject root in roots) {
			root.SetActive(true);
		}
		Host.Frame(0);
		Console.WriteLine("mode " + Shown(modes.modeRoots) + " (" + modes.modeImageSwaps[0].GetComponent<Image>().sprite.name
			+ "), subdivision " + Shown(modes.modeSubdivisions) + ", movie " + Shown(modes.movieButtons) + ", presets " + Shown(modes.presetViewPanels));
		Console.WriteLine("EZ GUI mode " + Shown(ezModes.modeRoots) + ", parts " + Shown(partObjects)
			+ ", show home " + PlayerPrefs.GetInt("ShouldShowHomeScreen", 1) + ", home button at " + homeButton.transform.localPosition
			+ " sized " + homeButton.transform.localScale);

		string Materials() => "parts show " + string.Join(",", parts.Select(p => p.material.name));
		// ModeTests show hashed steps going 0 to 1, then 1 to 4.
		Tap("next mode (hashed)", modes.ShowNextHashed, () => "mode " + Shown(modes.modeRoots));
		Tap("next mode (hashed)", modes.ShowNextHashed, () => "mode " + Shown(modes.modeRoots));
		// ShowPrev steps back one and wraps, as ModeTests check from 0 to 4.
		Tap("previous mode", modes.ShowPrev, () => "mode " + Shown(modes.modeRoots));
		Tap("single mode", modes.ToggleSingleMode, () => "mode " + Shown(modes.modeRoots) + ", presets " + Shown(modes.presetViewPanels));
		Tap("preset panel (EZ GUI)", ezModes.panelToggleScript.togglePanel, () => "shown " + Shown(ezPresetPanels));
		// ModeSwap carries the preset panel's shown state to mode 2, per PanelTests.
		Tap("EZ GUI mode 2", () => ezModes.ModeSwap(2), () => "mode " + Shown(ezModes.modeRoots) + ", shown " + Shown(ezPresetPanels));
		// Two 0.2 s Taps have passed since the first preset toggle, so this call falls inside the
		// half-second window that PanelTests check.
		Tap("preset panel (EZ GUI) within 0.5 s", ezModes.panelToggleScript.togglePanel, () => "shown " + Shown(ezPresetPanels));
		Tap("the mantle", () => {
			parts[1].GetComponent<ObjectLabelData>().SwapMesh(parts[1].transform.GetChild(0).gameObject);
			labels.ShowHideLabel(true, "mantle", new Vector2(900, 700));
		}, () => "mantle shows " + parts[1].material.name);
		// Tapping the selected part again restores its material and hides the label, per
		// SelectionTests.
		Tap("the mantle again", () => parts[1].GetComponent<ObjectLabelData>().SwapMesh(parts[1].transform.GetChild(0).gameObject),
			() => "mantle shows " + parts[1].material.name);
		Tap("transparency", transparency.ToggleTransparency, () => Materials()
			+ ", button " + transparency.GetComponent<Image>().sprite.name);
		Tap("transparency", transparency.ToggleTransparency, Materials);
		// Invoke with 0 delay queues the call at the current clock time; this Tap's frame runs it
		// through Send before Materials reads.
		Tap("transparency (EZ GUI)", () => ezTransparency.Invoke("ToggleTransparency", 0), Materials);
		Tap("crust toggle (EZ GUI)", () => {
			// The state is set first, so any read of StateNum inside ToggleObject gets 1.
			ezPartToggle.GetComponent<UIStateToggleBtn>().SetToggleState(1);
			ezPartToggle.ToggleObject();
		}, () => "parts " + Shown(partObjects));
		Tap("mantle toggle", partToggle.ToggleObject, () => "parts " + Shown(partObjects)
			+ ", button " + partToggle.GetComponent<Image>().sprite.name);
		Tap("help", helpToggle.TogglePanel, () => "help panel shown " + helpToggle.panelParent.activeSelf);
		// ShowPanel(1) leaves only index 1 shown; ToggleAllPanels then flips each, per PanelTests.
		Tap("info 1", () => infoPanels.ShowPanel(1), () => "info " + Shown(infoPanels.panels));
		Tap("all info", infoPanels.ToggleAllPanels, () => "info " + Shown(infoPanels.panels));
		Tap("show home (EZ GUI)", () => {
			ezShowHome.GetComponent<UIStateToggleBtn>().SetToggleState(0);
			ezShowHome.SetShowHome();
		}, () => "ShouldShowHomeScreen " + PlayerPrefs.GetInt("ShouldShowHomeScreen", 1));
		Tap("show home", showHome.SwapShowHome, () => "ShouldShowHomeScreen " + PlayerPrefs.GetInt("ShouldShowHomeScreen", 1)
			+ ", button " + showHome.GetComponent<Image>().sprite.name);
		Tap("movie", movie.Play, () => "link handed on");
		Tap("sectors video", () => {
			videos.PlaySectors();
			videos.youtubeDel.MPMoviePlaybackStateCallback(IYoutubeDelegate.MPMoviePlaybackState.MPMoviePlaybackStatePlaying);
			videos.youtubeDel.MPMoviePlaybackStateCallback(IYoutubeDelegate.MPMoviePlaybackState.MPMoviePlaybackStateFinish);
		}, () => "played");
		// A no-op listener, so the count after the load shows whether the table was emptied.
		Messenger.eventTable["ModeChanged"] = new Action(() => { });
		// LoadLevel drops each object whose root was not kept, along with its pending Invokes,
		// then sends OnLevelWasLoaded to the active rest.
		Tap("home", () => Application.LoadLevel(0), () => "messenger listeners " + Messenger.eventTable.Count);
	}
}
