using System.Linq;
using UnityEngine;
using Xunit;

// The tests share the engine stand-in's static objects, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Builds objects as a loaded scene holds them; the tests send Awake and Start as the host does.
static class Scene
{
    public static GameObject Off(string name)
    {
        var gameObject = new GameObject(name);
        gameObject.SetActive(false);
        return gameObject;
    }

    public static GameObject[] Off(string name, int count)
    {
        return Enumerable.Range(0, count).Select(i => Off(name + i)).ToArray();
    }

    public static int[] Active(GameObject[] objects)
    {
        return Enumerable.Range(0, objects.Length).Where(i => objects[i].activeSelf).ToArray();
    }
}
