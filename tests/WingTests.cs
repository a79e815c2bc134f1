using System.Collections;
using System.Diagnostics;
using System.Reflection;
using UnityEngine;
using Xunit;

public class WingTests
{
    static GameObject[] patterns;

    static Boss2Wing Wing(int id)
    {
        var manager = new GameObject("GameManager").AddComponent<GameManager>();
        (manager.explosionE01, manager.explosionFix2) = (Prefab("E01"), Prefab("Fix2"));
        manager.gameObject.SendMessage("Awake");
        var shots = new GameObject("UbhShowcaseCtrl").AddComponent<UbhShowcaseCtrl>();
        shots.shotPatterns = patterns = Scene.Off("pattern", 4);
        shots.gameObject.SendMessage("Awake");
        var wing = new GameObject("wing").AddComponent<Boss2Wing>();
        wing.id = id;
        wing.transform.position = new Vector3(0, 5, 0);
        return wing;
    }

    static Explosion Prefab(string tag)
    {
        var prefab = Scene.Off(tag);
        prefab.tag = tag;
        return prefab.AddComponent<Explosion>();
    }

    [Fact]
    public void WingFiresAfterFiveSeconds()
    {
        var wing = Wing(1);
        var clock = Stopwatch.StartNew();
        wing.gameObject.SendMessage("Start");
        Assert.InRange(clock.Elapsed.TotalSeconds, 5, 10);
        Assert.Equal(new[] { 2 }, Scene.Active(patterns));
    }

    [Theory]
    [InlineData(1, 2)]
    [InlineData(0, 3)]
    [InlineData(7, 3)]
    public void PatternFollowsIdOnlyAfterTheWait(int id, int pattern)
    {
        var wing = Wing(id);
        var start = (IEnumerator)typeof(Boss2Wing).GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(wing, null);
        Assert.True(start.MoveNext());
        Assert.Equal(5, ((WaitForSeconds)start.Current).seconds);
        Assert.Empty(Scene.Active(patterns));
        start.MoveNext();
        Assert.Equal(new[] { pattern }, Scene.Active(patterns));
    }

    [Fact]
    public void EachBulletTagGetsItsOutcome()
    {
        var wing = Wing(1);
        var hits = new[] { ("danta", "E01", false), ("danta2", "E01", false), ("danta26", "E01", false), ("bullet9", "E01", true), ("dan5", "Fix2", false), ("enemy", null, true) };
        foreach (var (tag, explosion, fliesOn) in hits)
        {
            var bullet = new GameObject(tag) { tag = tag };
            bullet.transform.position = new Vector3(3, 1, 0);
            wing.gameObject.SendMessage("OnTriggerEnter2D", bullet.AddComponent<Collider2D>());
            var e01 = GameObject.FindGameObjectsWithTag("E01");
            var fix2 = GameObject.FindGameObjectsWithTag("Fix2");
            var made = explosion == "E01" ? e01 : fix2;
            Assert.Equal(explosion == null ? 0 : 1, e01.Length + fix2.Length);
            if (explosion != null)
            {
                Assert.Equal(tag == "dan5" ? wing.transform.position : bullet.transform.position, made[0].transform.position);
                made[0].SetActive(false);
            }
            Assert.Equal(fliesOn, bullet.activeSelf);
        }
    }

    [Fact]
    public void PoolHandsOutAPutAwayExplosionBeforeMakingOne()
    {
        Wing(1);
        var pool = GameManager.Instance.explosionE01Pool;
        var first = pool.New();
        var second = pool.New();
        Assert.NotSame(first, second);
        first.gameObject.SetActive(false);
        Assert.Same(first, pool.New());
        first.gameObject.SetActive(false);
        second.gameObject.SetActive(false);
    }
}
