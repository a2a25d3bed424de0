/*
 * Checks that each video entry point hands its link to OpenURL and that the playback callback logs
 * only the playing and finished states. Output collects the lines written while its action runs.
 */
using UnityEngine;
using Xunit;
using State = IYoutubeDelegate.MPMoviePlaybackState;

public class VideoTests : SceneTest {
	private YoutubeLoader loader;

	public VideoTests() {
		loader = new GameObject("videos").AddComponent<YoutubeLoader>();
		// The loader's delegate is placed on the loader's own object, and the second test calls it
		// directly.
		loader.youtubeDel = loader.gameObject.AddComponent<IYoutubeDelegate>();
		Host.Frame(0);
	}

	[Fact]
	public void EachLinkIsHandedToOpenURL() {
		PlayMovie movie = new GameObject("movie").AddComponent<PlayMovie>();
		movie.youtubeLink = "https://youtu.be/movie";
		// The order of these lines must match the order of the four calls below.
		Assert.Equal(new[] {
			"OpenURL https://youtu.be/movie",
			"OpenURL https://youtu.be/W1gWwX1hCmM",
			"OpenURL https://youtu.be/1h8TZoT_2Zo",
			"OpenURL https://youtu.be/nvYPzsByyUE",
		}, Output(() => {
			movie.Play();
			loader.PlaySectors();
			loader.PlaySurface();
			loader.PlaySegments();
		}));
	}

	[Fact]
	public void PlayingAndFinishedStatesAreLoggedAndNoOther() {
		Assert.Equal(new[] { "Playing youtube", "Finish youtube" }, Output(() => {
			loader.youtubeDel.MPMoviePlaybackStateCallback(State.MPMoviePlaybackStatePlaying);
			// State 2 is passed to show that a state other than playing or finished writes
			// nothing.
			loader.youtubeDel.MPMoviePlaybackStateCallback((State)2);
			loader.youtubeDel.MPMoviePlaybackStateCallback(State.MPMoviePlaybackStateFinish);
		}));
	}
}
