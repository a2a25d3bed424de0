// Stand-in for the YouTube plug-in's IYoutubeDelegate, a component assigned in the Inspector.
using UnityEngine;

public class IYoutubeDelegate : MonoBehaviour {
	public enum MPMoviePlaybackState {
		MPMoviePlaybackStatePlaying,
		MPMoviePlaybackStateFinish,
	}

	// The plug-in calls this on each change of the playback state.
	public System.Action<MPMoviePlaybackState> MPMoviePlaybackStateCallback;
}
