using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]
public class ButtonImageSwap : MonoBehaviour
{
    public Sprite onSprite;
    public Sprite offSprite;

    /// <summary>
    /// The button's image shows onSprite when turned on and offSprite otherwise.
    /// </summary>
    public void SwapImage(bool turnOn)
    {
        Image buttonImage = transform.GetComponent<Button>().image;
        if (turnOn)
        {
            buttonImage.sprite = onSprite;
        }
        else
        {
            buttonImage.sprite = offSprite;
        }
    }
}
