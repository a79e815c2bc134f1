// A plain stand-in for the bullet-hell shot library's showcase controller, which no registry serves:
// ShotUbh(index) sets the shot pattern at that index firing by turning its object on.
using UnityEngine;

public class UbhShowcaseCtrl : MonoBehaviour
{
    public static UbhShowcaseCtrl instance;
    public GameObject[] shotPatterns;

    void Awake()
    {
        instance = this;
    }

    public void ShotUbh(int index)
    {
        shotPatterns[index].SetActive(true);
    }
}
