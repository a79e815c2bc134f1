/*
 * Reads JSON text assets from Resources into public string fields, reached through the static
 * instance set in Awake, so callers need Awake to have run; a missing asset leaves null.
 */
using UnityEngine;

public class LoadJson : MonoBehaviour
{
    public static LoadJson instance;

    // The JSON text last loaded, for the wave managers to read.
    public string enemyData;
    public string levelData;

    void Awake()
    {
        instance = this;
    }

    public void LoadJsonDataEnemy()
    {
        enemyData = Resources.Load<TextAsset>("EnemyData")?.text;
    }

    public void LoadJsonDataLevel(string name)
    {
        levelData = Resources.Load<TextAsset>(name)?.text;
    }

    public void LoadJsonDataLevelNew(int level)
    {
        // Level 3 loads the asset named LevelDataNew3.
        LoadJsonDataLevel("LevelDataNew" + level);
    }
}
