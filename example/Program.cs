// The host program: plays Unity's part for the game's scripts and prints what each step changed.
// dotnet run --project example -- LEVEL WING_ID [TYPE:COUNT ...]
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Every object made through Make is kept here so Send can message it. Bullets made later with new
// GameObject are not in this list.
var scene = new List<GameObject>();
// Objects start off unless active is true, so Send can report which of them a message turned on.
GameObject Make(string name, bool active = false)
{
    var gameObject = new GameObject(name);
    gameObject.SetActive(active);
    scene.Add(gameObject);
    return gameObject;
}
GameObject[] MakeAll(string name, int count) => Enumerable.Range(0, count).Select(i => Make(name + i)).ToArray();
// Send notes which objects are off before the message and afterwards prints those that are now on.
// For example, if all six maps are off and Start turns on map2, it prints "Start: turned on
// [map2]".
void Send(string message)
{
    var off = scene.Where(o => !o.activeSelf).ToList();
    // Every scene object gets the message, whether it is active or not.
    scene.ToList().ForEach(o => o.SendMessage(message));
    Console.WriteLine($"{message}: turned on [{string.Join(", ", off.Where(o => o.activeSelf).Select(o => o.name))}]");
}

// args[0] is the level and args[1] the wing id. A missing or non-numeric argument throws before
// anything runs.
Constants.currentLevel = int.Parse(args[0]);
// The explosion prefabs must be assigned before Send("Awake"), because GameManager's Awake builds
// its pools from them.
var manager = Make("GameManager", true).AddComponent<GameManager>();
manager.explosionE01 = Make("ExplosionE01").AddComponent<Explosion>();
manager.explosionFix2 = Make("ExplosionFix2").AddComponent<Explosion>();
// The prefabs stay off and clones copy this tag, so the explosion search after each hit finds only
// active clones.
manager.explosionE01.gameObject.tag = manager.explosionFix2.gameObject.tag = "explosion";
Make("LoadJson", true).AddComponent<LoadJson>();
Make("UbhShowcaseCtrl", true).AddComponent<UbhShowcaseCtrl>().shotPatterns = MakeAll("shotPattern", 4);
var map = Make("MapControll", true).AddComponent<MapControll>();
map.map = MakeAll("map", 6);
(map.rainEffect, map.rainEffect2, map.waveManager, map.waveManagerNew, map.pathList, map.pathListNew) =
    (Make("rainEffect"), Make("rainEffect2"), Make("waveManager"), Make("waveManagerNew"), Make("pathList"), Make("pathListNew"));
var tile = Make("BonusMiniItem", true).AddComponent<BonusMiniItem>();
tile.icon = tile.gameObject.AddComponent<Image>();
(tile.num, tile.name) = (tile.gameObject.AddComponent<Text>(), tile.gameObject.AddComponent<Text>());
// Each Sprite field gets a sprite named after the field and 32 plus the name's length wide.
// goldIcon gives 40x32, so the printed size shows which sprite's size the icon took.
foreach (var field in typeof(BonusMiniItem).GetFields().Where(f => f.FieldType == typeof(Sprite)))
{
    field.SetValue(tile, new Sprite { name = field.Name, width = 32 + field.Name.Length, height = 32 });
}
var wing = Make("Boss2Wing", true).AddComponent<Boss2Wing>();
wing.id = int.Parse(args[1]);
wing.transform.position = new Vector3(0, 5, 0);

// Awake goes to all objects before Start, as in Unity.
Send("Awake");
Send("Start");
// levelData is null-guarded here but enemyData is not.
Console.WriteLine($"isFire {Constants.isFire}; data {LoadJson.instance.enemyData.Trim()} {LoadJson.instance.levelData?.Trim()}");

var x = 0;
// Each bullet is placed one unit further along x at y 2. Its explosions are turned off afterwards,
// so the pool reuses them and the next line lists only that hit's explosions.
foreach (var tag in new[] { "danta", "danta2", "danta26", "bullet9", "dan5", "enemy" })
{
    var bullet = new GameObject(tag) { tag = tag };
    bullet.transform.position = new Vector3(++x, 2, 0);
    wing.gameObject.SendMessage("OnTriggerEnter2D", bullet.AddComponent<Collider2D>());
    var explosions = GameObject.FindGameObjectsWithTag("explosion");
    Console.WriteLine($"{tag} at {bullet.transform.position}: [{string.Join(", ", explosions.Select(e => e.name + " at " + e.transform.position))}], bullet active {bullet.activeSelf}");
    explosions.ToList().ForEach(e => e.SetActive(false));
}

// Each reward argument is TYPE:COUNT, such as gold:3. The type name must match BonusItemType
// exactly, and an argument with no colon throws.
foreach (var reward in args.Skip(2).Select(a => a.Split(':')))
{
    tile.SetInfo(Enum.Parse<BonusItemType>(reward[0]), int.Parse(reward[1]));
    Console.WriteLine($"{reward[0]}: sprite {tile.icon.sprite.name} ({tile.icon.width}x{tile.icon.height}), name \"{tile.name.text}\", count {tile.num.text}");
}
