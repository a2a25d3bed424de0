/*
 * Opens one of three fixed video addresses through the platform URL handler, one public method per
 * video, and logs playback state changes reported by the delegate set in the Inspector.
 */
using UnityEngine;

public class YoutubeLoader : MonoBehaviour {
	
	public IYoutubeDelegate youtubeDel; //this is assigned in the Unity Inspector
	
	private string sectorsLink = "https://youtu.be/W1gWwX1hCmM";
	private string segmentsLink = "https://youtu.be/nvYPzsByyUE";
	private string surfaceFeatLink = "https://youtu.be/1h8TZoT_2Zo";
	
	// Use this for initialization
	void Start () {
		// Start relies on youtubeDel already being assigned, or the subscription fails.
		youtubeDel.MPMoviePlaybackStateCallback += new System.Action<IYoutubeDelegate.MPMoviePlaybackState>(YoutubeCallback);
	}
	
	/// <summary>
	/// Only the playing and finish states are logged; any other state passes through the switch
	/// without effect.
	/// </summary>
	void YoutubeCallback(IYoutubeDelegate.MPMoviePlaybackState state) {
        switch(state) {
        case IYoutubeDelegate.MPMoviePlaybackState.MPMoviePlaybackStatePlaying:
            Debug.Log("Playing youtube");
			break;
		case IYoutubeDelegate.MPMoviePlaybackState.MPMoviePlaybackStateFinish:
			Debug.Log ("Finish youtube");
			break;
		}
    }
	
	public void PlaySectors()
	{
		Application.OpenURL(sectorsLink);
	}
	
	public void PlaySurface()
	{
		Application.OpenURL(surfaceFeatLink);
	}
   	
	public void PlaySegments()
	{
		Application.OpenURL(segmentsLink);
	}
}
