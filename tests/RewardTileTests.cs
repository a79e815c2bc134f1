using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RewardTileTests
{
    static BonusMiniItem Tile()
    {
        var tile = new GameObject("tile").AddComponent<BonusMiniItem>();
        tile.icon = tile.gameObject.AddComponent<Image>();
        tile.num = tile.gameObject.AddComponent<Text>();
        tile.name = tile.gameObject.AddComponent<Text>();
        foreach (var type in Enum.GetValues<BonusItemType>())
        {
            var field = typeof(BonusMiniItem).GetField(type + "Icon");
            field.SetValue(tile, new Sprite { width = 10 + (int)type, height = 20 });
        }
        return tile;
    }

    [Fact]
    public void CardThenPlainRewardOnTheSameTile()
    {
        var tile = Tile();
        tile.SetInfo(BonusItemType.cardRed, 1000);
        Assert.Same(tile.cardRedIcon, tile.icon.sprite);
        Assert.Equal("Waco 10 Thunder", tile.name.text);
        Assert.Equal(tile.cardRedIcon.width, tile.icon.width);
        Assert.Equal("1000", tile.num.text);

        tile.SetInfo(BonusItemType.gold, 3);
        Assert.Same(tile.goldIcon, tile.icon.sprite);
        Assert.Equal("", tile.name.text);
        Assert.Equal(tile.goldIcon.width, tile.icon.width);
        Assert.Equal("3", tile.num.text);
    }

    [Fact]
    public void EachTypeShowsItsOwnIconAndOnlyCardsAName()
    {
        var tile = Tile();
        foreach (var type in Enum.GetValues<BonusItemType>())
        {
            tile.SetInfo(type, 1);
            Assert.Same(typeof(BonusMiniItem).GetField(type + "Icon").GetValue(tile), tile.icon.sprite);
            Assert.Equal(type.ToString().StartsWith("card"), tile.name.text != "");
        }
    }

    [Fact]
    public void UpgradeTimesLineUpWithSkipCosts()
    {
        Assert.Equal(ParaSocial.TIME_UPGRADE.Length, ParaSocial.COST_CRYSTAL_SKIP.Length);
    }
}
