using UnityEngine;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// The engine's scene, clock and PlayerPrefs are global, as Unity's are: each test runs alone and
// starts from a fresh install, with an empty scene and no saved PlayerPrefs.
public abstract class SceneTest {
	protected SceneTest() {
		Application.LoadLevel(0);
		PlayerPrefs.DeleteAll();
	}

	protected static GameObject Child(string name, GameObject parent) {
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	protected static T MakeButton<T>(string name) where T : Component, new() {
		GameObject button = new GameObject(name);
		button.AddComponent<Image>();
		button.AddComponent<Button>();
		return button.AddComponent<T>();
	}

	// The lines that the engine writes to standard output while the action runs.
	protected static string[] Output(System.Action action) {
		System.IO.TextWriter console = System.Console.Out;
		System.IO.StringWriter output = new System.IO.StringWriter();
		System.Console.SetOut(output);
		try {
			action();
		} finally {
			System.Console.SetOut(console);
		}
		return output.ToString().Split('\n', System.StringSplitOptions.RemoveEmptyEntries);
	}
}
