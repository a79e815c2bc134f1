/*
 * Checks Boss2Wing's behaviour. After Start it turns on one shot pattern once at least five
 * seconds have passed. Each bullet tag that hits it gives a set explosion or none and leaves the
 * bullet on or off. Wing builds a GameManager with inactive, tagged explosion prefabs and a
 * showcase controller, wakes them, and places the wing at (0, 5, 0).
 */
using System.Diagnostics;
using System.Linq;
using UnityEngine;
using Xunit;

public class WingTests
{
    /// <summary>
    /// Each call to Wing replaces this, so the theory checks the patterns of the wing it just
    /// built.
    /// </summary>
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

    static Explosion Prefab(string name)
    {
        var prefab = Scene.Off(name);
        prefab.tag = "explosion";
        return prefab.AddComponent<Explosion>();
    }

    [Theory]
    [InlineData(1, 2)]
    [InlineData(0, 3)]
    public void WingFiresItsPatternAfterFiveSeconds(int id, int pattern)
    {
        var wing = Wing(id);
        var clock = Stopwatch.StartNew();
        wing.gameObject.SendMessage("Start");
        // The stub's SendMessage runs Start's coroutine to its end and sleeps on each wait, so the
        // elapsed time shows the delay.
        Assert.InRange(clock.Elapsed.TotalSeconds, 5, 10);
        Assert.Equal(new[] { pattern }, Scene.Active(patterns));
    }

    [Fact]
    public void EachBulletTagGetsItsOutcome()
    {
        var wing = Wing(1);
        var e01 = "E01(Clone)";
        // Each row gives the tag, the name of the one explosion expected (null for none), and
        // whether the bullet stays active. A dan5 hit uses the Fix2 pool and is placed at the
        // wing; the other hits are placed at the bullet.
        var hits = new[] { ("danta", e01, false), ("danta2", e01, false), ("danta26", e01, false), ("bullet9", e01, true), ("dan5", "Fix2(Clone)", false), ("enemy", null, true) };
        foreach (var (tag, explosion, fliesOn) in hits)
        {
            var bullet = new GameObject(tag) { tag = tag };
            bullet.transform.position = new Vector3(3, 1, 0);
            wing.gameObject.SendMessage("OnTriggerEnter2D", bullet.AddComponent<Collider2D>());
            var made = GameObject.FindGameObjectsWithTag("explosion");
            Assert.Equal(explosion, made.SingleOrDefault()?.name);
            foreach (var explosionObject in made)
            {
                Assert.Equal(tag == "dan5" ? wing.transform.position : bullet.transform.position, explosionObject.transform.position);
                // Turning the explosion off lets the pool hand it out again and keeps it out of
                // the next tag's search.
                explosionObject.SetActive(false);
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
        // Both are put away so that later tests searching for explosions don't find them.
        first.gameObject.SetActive(false);
        second.gameObject.SetActive(false);
    }
}
