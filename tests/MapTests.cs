using System.Linq;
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

    [Fact]
    public void LevelStartsWithItsMapManagersAndData()
    {
        var map = Level(20);
        Assert.Equal(new[] { 2 }, Scene.Active(map.map));
        Assert.Equal(new[] { 0, 1 }, Scene.Active(new[] { map.waveManager, map.pathList, map.waveManagerNew, map.pathListNew }));
        Assert.Equal("{\"level\":20}", LoadJson.instance.levelData.Trim());
        Assert.Contains("EnemyData", LoadJson.instance.enemyData);
        Assert.False(Constants.isFire);

        map = Level(5);
        Assert.Equal(new[] { 0 }, Scene.Active(map.map));
        Assert.Equal(new[] { 2, 3 }, Scene.Active(new[] { map.waveManager, map.pathList, map.waveManagerNew, map.pathListNew }));
        Assert.Equal("{\"level\":5}", LoadJson.instance.levelData.Trim());
    }

    [Fact]
    public void EachRangeShowsItsMapAtItsBounds()
    {
        var bounds = new[] { (1, 0), (8, 0), (9, 1), (16, 1), (17, 2), (23, 2), (24, 3), (30, 3), (31, 4), (38, 4), (39, 5), (45, 5), (46, 0), (53, 0), (54, 1), (60, 1) };
        foreach (var (level, shown) in bounds)
        {
            Assert.Equal(new[] { shown }, Scene.Active(Level(level).map));
        }
        Assert.Empty(Scene.Active(Level(0).map));
        Assert.Empty(Scene.Active(Level(61).map));
    }

    [Fact]
    public void RainShowsOnSomePlaysOnlyWhereTheRangeHasIt()
    {
        foreach (var level in new[] { 2, 9, 17, 54 })
        {
            var rainy = Enumerable.Range(0, 64).Select(_ => Level(level)).Count(map => map.rainEffect.activeSelf || map.rainEffect2.activeSelf);
            Assert.InRange(rainy, 1, 63);
        }
        for (var level = 24; level <= 53; level++)
        {
            var map = Level(level);
            Assert.False(map.rainEffect.activeSelf || map.rainEffect2.activeSelf);
        }
    }
}
