// The host: plays Unity's part for the game's scripts. It builds what the level's scene holds, sends
// Awake and Start, lets bullets hit the boss's wing and fills the reward tile, printing what changed.
// Usage: dotnet run --project example -- LEVEL WING_ID [TYPE:COUNT ...]
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

var scene = new List<GameObject>();
var shown = new HashSet<GameObject>();
GameObject Make(string name, bool active = true)
{
    var gameObject = new GameObject(name);
    gameObject.SetActive(active);
    scene.Add(gameObject);
    return gameObject;
}
GameObject[] MakeAll(string name, int count) => Enumerable.Range(0, count).Select(i => Make(name + i, false)).ToArray();
Explosion Prefab(string name)
{
    var prefab = Make(name, false);
    prefab.tag = "explosion";
    return prefab.AddComponent<Explosion>();
}
void Send(string message) => scene.ToList().ForEach(o => o.SendMessage(message));
void Changed(string step) => Console.WriteLine($"{step}: turned on [{string.Join(", ", scene.Where(o => o.activeSelf && shown.Add(o)).Select(o => o.name))}]");

Constants.currentLevel = int.Parse(args[0]);
var manager = Make("GameManager").AddComponent<GameManager>();
manager.explosionE01 = Prefab("ExplosionE01");
manager.explosionFix2 = Prefab("ExplosionFix2");
Make("LoadJson").AddComponent<LoadJson>();
Make("UbhShowcaseCtrl").AddComponent<UbhShowcaseCtrl>().shotPatterns = MakeAll("shotPattern", 4);
var map = Make("MapControll").AddComponent<MapControll>();
map.map = MakeAll("map", 6);
(map.rainEffect, map.rainEffect2) = (Make("rainEffect", false), Make("rainEffect2", false));
(map.waveManager, map.waveManagerNew) = (Make("waveManager", false), Make("waveManagerNew", false));
(map.pathList, map.pathListNew) = (Make("pathList", false), Make("pathListNew", false));
var tile = Make("BonusMiniItem").AddComponent<BonusMiniItem>();
tile.icon = tile.gameObject.AddComponent<Image>();
tile.num = tile.gameObject.AddComponent<Text>();
tile.name = tile.gameObject.AddComponent<Text>();
foreach (var field in typeof(BonusMiniItem).GetFields().Where(f => f.FieldType == typeof(Sprite)))
{
    field.SetValue(tile, new Sprite { name = field.Name, width = 32 + field.Name.Length, height = 32 });
}
var wing = Make("Boss2Wing").AddComponent<Boss2Wing>();
wing.id = int.Parse(args[1]);
wing.transform.position = new Vector3(0, 5, 0);
scene.Where(o => o.activeSelf).ToList().ForEach(o => shown.Add(o));

Send("Awake");
Changed($"Awake, level {Constants.currentLevel}");
Send("Start");
Changed("Start, after the wing's five seconds");
Console.WriteLine($"isFire {Constants.isFire}; enemy data {LoadJson.instance.enemyData.Trim()}; level data {LoadJson.instance.levelData?.Trim()}");

var x = 0;
foreach (var tag in new[] { "danta", "danta2", "danta26", "bullet9", "dan5", "enemy" })
{
    var bullet = Make(tag);
    bullet.tag = tag;
    bullet.transform.position = new Vector3(x++, 2, 0);
    wing.gameObject.SendMessage("OnTriggerEnter2D", bullet.AddComponent<Collider2D>());
    var explosions = GameObject.FindGameObjectsWithTag("explosion");
    Console.WriteLine($"bullet {tag} at {bullet.transform.position}: explosion [{string.Join(", ", explosions.Select(e => e.name + " at " + e.transform.position))}], bullet active {bullet.activeSelf}");
    explosions.ToList().ForEach(e => e.SetActive(false));
}

foreach (var reward in args.Skip(2).Select(a => a.Split(':')))
{
    tile.SetInfo(Enum.Parse<BonusItemType>(reward[0]), int.Parse(reward[1]));
    Console.WriteLine($"reward {reward[0]}: sprite {tile.icon.sprite.name} ({tile.icon.width}x{tile.icon.height}), name \"{tile.name.text}\", count {tile.num.text}");
}
