/*
 * Collects TransparencyMaterialSwap components. Each ToggleTransparency call flips one shared
 * flag, passes the new value to every registered swapper, and then shows onSprite or offSprite on
 * a button. Start uses altButton when one is assigned, otherwise the Button on this object, so the
 * sprite can appear on a different control. The sprite is only set on a toggle, not in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class TransparencyManagerNew : MonoBehaviour
{

    public Sprite onSprite;
    public Sprite offSprite;
    public Button altButton;
    private Button thisButton;

    private System.Collections.Generic.List<TransparencyMaterialSwap> _materialSwappers
        = new System.Collections.Generic.List<TransparencyMaterialSwap>();
    
    /// <summary>
    /// Because the flag starts true, the first toggle sends false to every swapper and shows
    /// offSprite.
    /// </summary>
    private bool _isTransparent = true;

    void Start()
    {
        if (altButton == null)
        {
            thisButton = transform.GetComponent<Button>();
        }
        else
        {
            thisButton = altButton;
        }
    }

    public void AddSwapperToManagedSwappers(TransparencyMaterialSwap newSwapper)
    {
        _materialSwappers.Add(newSwapper);
    }

    public void ToggleTransparency()
    {
        _isTransparent = !_isTransparent;
        foreach (TransparencyMaterialSwap swapper in _materialSwappers)
        {
            swapper.ToggleTransparency(_isTransparent);
        }
        SetImage(_isTransparent);
    }

    private void SetImage(bool turnOn)
    {
        Image buttonImage = thisButton.image;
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
