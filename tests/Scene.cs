/*
 * Helpers that make inactive objects and list the indices of the active ones in an array; [off,
 * on, off] gives [1]. Tests run one at a time because they share static state such as Constants
 * and GameManager.Instance.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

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
