/*
 * A button that shows and flips the saved ShouldShowHomeScreen preference. A value of 1 means
 * show, and 1 is also the default when nothing is stored. Start writes the value back and sets the
 * sprite, and SwapShowHome stores the opposite value and updates the sprite.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]
public class SetShowHomeBehaviorNew : MonoBehaviour {
    public Sprite showSprite;
    public Sprite hideSprite;

	// Use this for initialization
	void Start () {
        int showHomeInt = PlayerPrefs.GetInt("ShouldShowHomeScreen", 1);
        bool shouldShowHome = showHomeInt == 1;
        PlayerPrefs.SetInt("ShouldShowHomeScreen", showHomeInt);
        SetImage(shouldShowHome);
	}

    public void SwapShowHome()
    {
        int showHomeInt = PlayerPrefs.GetInt("ShouldShowHomeScreen", 1);
        bool shouldShowHome = showHomeInt == 1;
        if (showHomeInt == 0)
        {
            PlayerPrefs.SetInt("ShouldShowHomeScreen", 1);
        }
        else
        {
            PlayerPrefs.SetInt("ShouldShowHomeScreen", 0);
        }
        SetImage(!shouldShowHome);
    }

    private void SetImage(bool shouldShow)
    {
        Button shbButton = transform.GetComponent<Button>();
        Image shbImage = shbButton.image;
        // The sprite shows the available action: hideSprite while home is shown, showSprite
        // otherwise.
        if (shouldShow)
        {
            shbImage.sprite = hideSprite;
        }
        else
        {
            shbImage.sprite = showSprite;
        }
    }
}
