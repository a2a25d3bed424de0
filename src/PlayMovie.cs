/*
 * Play opens the configured youtubeLink through Application.OpenURL.
 */
using UnityEngine;

public class PlayMovie : MonoBehaviour {
	public string movieName;
    public string youtubeLink;

	public void Play()
    {
        Application.OpenURL(youtubeLink);
    }
}
