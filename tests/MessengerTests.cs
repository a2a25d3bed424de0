/*
 * Checks that a MessengerHelper survives two level loads and leaves the listener table empty after
 * each.
 */
using UnityEngine;
using Xunit;

public class MessengerTests : SceneTest {
	[Fact]
	public void MessengerHelperOutlivesLoadsAndEmptiesTheMessengerAfterEach() {
		new GameObject("messenger helper").AddComponent<MessengerHelper>();
		for (int level = 1; level <= 2; level++) {
			Messenger.eventTable["listener"] = null;
			Application.LoadLevel(level);
			Assert.Empty(Messenger.eventTable);
		}
	}
}
