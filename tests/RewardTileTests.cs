/*
 * Checks that BonusMiniItem.SetInfo sets a tile's sprite, name text, native size and count for
 * each reward. Also checks that the upgrade-time and crystal-skip-cost tables have equal lengths.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RewardTileTests
{
    [Fact]
    public void CardThenPlainRewardOnTheSameTile()
    {
        var tile = new GameObject("tile").AddComponent<BonusMiniItem>();
        tile.icon = tile.gameObject.AddComponent<Image>();
        (tile.num, tile.name) = (tile.gameObject.AddComponent<Text>(), tile.gameObject.AddComponent<Text>());
        (tile.cardRedIcon, tile.goldIcon) = (new Sprite { width = 40, height = 60 }, new Sprite { width = 20, height = 10 });

        tile.SetInfo(BonusItemType.cardRed, 1000);
        Assert.Same(tile.cardRedIcon, tile.icon.sprite);
        Assert.Equal("Waco 10 Thunder", tile.name.text);
        Assert.Equal((40f, 60f), (tile.icon.width, tile.icon.height));
        Assert.Equal("1000", tile.num.text);

        // Reusing the tile for a plain reward must clear the card's name to an empty string and
        // take the gold sprite's 20x10 size.
        tile.SetInfo(BonusItemType.gold, 3);
        Assert.Same(tile.goldIcon, tile.icon.sprite);
        Assert.Equal("", tile.name.text);
        Assert.Equal((20f, 10f), (tile.icon.width, tile.icon.height));
    }

    [Fact]
    public void UpgradeTimesLineUpWithSkipCosts()
    {
        Assert.Equal(ParaSocial.TIME_UPGRADE.Length, ParaSocial.COST_CRYSTAL_SKIP.Length);
    }
}
