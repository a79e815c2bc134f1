using System.Collections.Generic;
using UnityEngine;

public class ObjectPool<T> where T : Component
{
    private readonly T prefab;
    private readonly List<T> items = new List<T>();

    public ObjectPool(T prefab)
    {
        this.prefab = prefab;
    }

    // Hands back one that was put away before making a new copy of the prefab.
    public T New()
    {
        foreach (var item in items)
        {
            if (!item.gameObject.activeSelf)
            {
                item.gameObject.SetActive(true);
                return item;
            }
        }
        var created = Object.Instantiate(prefab);
        created.gameObject.SetActive(true);
        items.Add(created);
        return created;
    }
}
