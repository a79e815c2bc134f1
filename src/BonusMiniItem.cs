/*
 * Fills one small reward slot in the UI from a bonus type and an amount. SetInfo picks the sprite
 * and, for the four card types only, a fixed display name, then resizes the icon and writes the
 * count.
 */
using UnityEngine;
using UnityEngine.UI;

public class BonusMiniItem : MonoBehaviour {

    public Image icon;
    public Text num;
    public Text name;
    public Sprite goldIcon;
    public Sprite crystalIcon;
    public Sprite missleIcon;
    public Sprite shieldIcon;
    public Sprite supportIcon;
    public Sprite energyIcon;
    public Sprite aircraftIcon;

    public Sprite cardYeallowIcon;
    public Sprite cardRedIcon;
    public Sprite cardEvilIcon;
    public Sprite cardStarfallIcon;

    public void SetInfo(BonusItemType type, int count)
    {
        // With no default case, a type missing from this switch leaves the sprite and name from
        // the previous call, but the icon is still resized and the count still updated.
        switch (type)
        {
            case BonusItemType.gold:
                icon.sprite = goldIcon;
                // The name is cleared so a slot reused after a card type doesn't keep that card's
                // name.
                name.text = string.Empty;
                break;

            case BonusItemType.crystal:
                icon.sprite = crystalIcon;
                name.text = string.Empty;

                break;
            case BonusItemType.energy:
                icon.sprite = energyIcon;
                name.text = string.Empty;
                break;

            case BonusItemType.missle:
                icon.sprite = missleIcon;
                name.text = string.Empty;
                break;

            case BonusItemType.shield:
                icon.sprite = shieldIcon;
                name.text = string.Empty;
                break;

            case BonusItemType.support:
                icon.sprite = supportIcon;
                name.text = string.Empty;
                break;

            case BonusItemType.aircraft:
                icon.sprite = aircraftIcon;
                name.text = string.Empty;
                break;

            case BonusItemType.cardYeallow:
                icon.sprite = cardYeallowIcon;
                name.text = "Mic 21 Shockwave";
                break;

            case BonusItemType.cardRed:
                icon.sprite = cardRedIcon;
                name.text = "Waco 10 Thunder";
                break;

            case BonusItemType.cardEvil:
                icon.sprite = cardEvilIcon;
                name.text = "Cessna Mustang";
                break;

            case BonusItemType.cardStarfall:
                icon.sprite = cardStarfallIcon;
                name.text = "Spirit Dark";
                break;
        }

        // This resizes the image to the chosen sprite's pixel size, so it must run after the
        // sprite is set.
        icon.SetNativeSize();
        // The count is shown as a bare integer, so 250 becomes "250", and zero or negative values
        // appear as they are.
        num.text = count.ToString();
    }
}
