/*
 * Checks which map, wave and path managers and rain effects MapControll turns on for a level, and
 * what LoadJson reads for it. Level builds a fresh LoadJson, then a MapControll whose targets all
 * start off, and sends the MapControll Awake and then Start. It sets isFire true first, so the
 * later check can show it was reset to false.
 */
using UnityEngine;
using Xunit;

public class MapTests
{
    static MapControll Level(int level)
    {
        Constants.currentLevel = level;
        Constants.isFire = true;
        new GameObject("LoadJson").AddComponent<LoadJson>().gameObject.SendMessage("Awake");
        var map = new GameObject("MapControll").AddComponent<MapControll>();
        map.map = Scene.Off("map", 6);
        (map.rainEffect, map.rainEffect2) = (Scene.Off("rain"), Scene.Off("rain2"));
        (map.waveManager, map.waveManagerNew) = (Scene.Off("waves"), Scene.Off("wavesNew"));
        (map.pathList, map.pathListNew) = (Scene.Off("paths"), Scene.Off("pathsNew"));
        map.gameObject.SendMessage("Awake");
        map.gameObject.SendMessage("Start");
        return map;
    }

    /// <summary>
    /// Level 20 expects map 2 with waveManager and pathList on. Level 5 expects map 0 with the two
    /// New managers on. Both expect levelData to be exactly {"level":N}.
    /// </summary>
    [Theory]
    [InlineData(20, 2, new[] { 0, 1 })]
    [InlineData(5, 0, new[] { 2, 3 })]
    public void LevelStartsWithItsMapManagersAndData(int level, int shown, int[] managers)
    {
        var map = Level(level);
        Assert.Equal(new[] { shown }, Scene.Active(map.map));
        Assert.Equal(managers, Scene.Active(new[] { map.waveManager, map.pathList, map.waveManagerNew, map.pathListNew }));
        Assert.Equal("{\"level\":" + level + "}", LoadJson.instance.levelData.Trim());
        Assert.Contains("EnemyData", LoadJson.instance.enemyData);
        Assert.False(Constants.isFire);
    }

    [Fact]
    public void EachRangeShowsItsMapAtItsBounds()
    {
        // Level and expected map at each range's ends: the maps run 0 to 5 over levels 1 to 45 and
        // start again at 46. Levels 0 and 61 show no map.
        var bounds = new[] { (1, 0), (8, 0), (9, 1), (16, 1), (17, 2), (23, 2), (24, 3), (30, 3), (31, 4), (38, 4), (39, 5), (45, 5), (46, 0), (53, 0), (54, 1), (60, 1) };
        foreach (var (level, shown) in bounds)
        {
            Assert.Equal(new[] { shown }, Scene.Active(Level(level).map));
        }
        Assert.Empty(Scene.Active(Level(0).map));
        Assert.Empty(Scene.Active(Level(61).map));
    }

    [Fact]
    public void NoRainWhereTheRangeHasNone()
    {
        for (var level = 24; level <= 53; level++)
        {
            var map = Level(level);
            Assert.False(map.rainEffect.activeSelf || map.rainEffect2.activeSelf);
        }
    }
}
