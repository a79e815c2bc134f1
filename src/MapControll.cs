/*
 * Shows the map object for the current level and, for some level ranges, may switch on rain. It
 * then loads enemy data and level data through one of two wave-manager and path-list setups, split
 * at level 16. Awake sets the visuals and the static instance; Start does the loading.
 */
using UnityEngine;

public class MapControll : MonoBehaviour {

    public static MapControll instance;
    public GameObject[] map;
    public GameObject rainEffect;
    public GameObject rainEffect2;
    public GameObject waveManager;
    public GameObject waveManagerNew;
    public GameObject pathList;
    public GameObject pathListNew;


    /// <summary>
    /// Copied from Constants.currentLevel in Awake and read again in Start.
    /// </summary>
    public int level;

    void Awake()
    {
        instance = this;
		level = (int)Constants.currentLevel;

        if(level == 1)
        {
            map[0].SetActive(true);
        }
        if (level >= 2 && level <= 8)
        {
            map[0].SetActive(true);
            // The integer Random.Range excludes its upper bound, so it returns 0 or 1, giving a
            // 50% chance of rain.
            if (Random.Range(0, 2) == 1)
            {
                rainEffect.SetActive(true);
            }
        }

        if (level >= 9 && level <= 16)
        {
            map[1].SetActive(true);
            if (Random.Range(0, 2) == 1)
            {
                rainEffect2.SetActive(true);
            }
        }
        if (level >= 17 && level <= 23)
        {
            map[2].SetActive(true);
            if (Random.Range(0, 2) == 1)
            {
                rainEffect.SetActive(true);
            }
        }

        // Levels 24–45 never get rain, and levels outside 1–60 activate no map.
        if (level >= 24 && level <= 30)
        {
            map[3].SetActive(true);

        }

        if (level >= 31 && level <= 38)
        {
            map[4].SetActive(true);
        }

        if (level >= 39 && level <= 45)
        {
            map[5].SetActive(true);
        }

        if(level >= 46 && level <= 53)
        {
            map[0].SetActive(true);
        }
       
		if(level >= 54 && level <= 60)
        {
            map[1].SetActive(true);
            if (Random.Range(0, 2) == 1)
            {
                rainEffect.SetActive(true);
            }
        }
    }

    void Start ()
    {
        Constants.isFire = false;
        LoadJson.instance.LoadJsonDataEnemy();
        // From level 17 up, data is loaded by name, e.g. level 20 loads "LevelData20"; otherwise
        // the level number goes to LoadJsonDataLevelNew.
        if (level > 16)
        {
            waveManager.SetActive(true);
            pathList.SetActive(true);
            LoadJson.instance.LoadJsonDataLevel("LevelData" + level);
        }
        else if(level <= 16)
        {
            waveManagerNew.SetActive(true);
            pathListNew.SetActive(true);
            LoadJson.instance.LoadJsonDataLevelNew(level);
        }
    }

}
