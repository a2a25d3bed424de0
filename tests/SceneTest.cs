using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// The engine's scene, clock and PlayerPrefs are global, as Unity's are: each test runs alone and
// starts from a fresh install, with an empty scene and no saved PlayerPrefs.
public abstract class SceneTest {
	protected SceneTest() {
		Application.LoadLevel(0);
		PlayerPrefs.DeleteAll();
	}
}
