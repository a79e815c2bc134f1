/*
 * Holds the two explosion prefabs and, on Awake, wraps each in its own object pool; Instance
 * points other scripts at the manager that woke last.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager Instance;

    public Explosion explosionE01;
    public Explosion explosionFix2;
    public ObjectPool<Explosion> explosionE01Pool;
    public ObjectPool<Explosion> explosionFix2Pool;

    void Awake()
    {
        Instance = this;
        explosionE01Pool = new ObjectPool<Explosion>(explosionE01);
        explosionFix2Pool = new ObjectPool<Explosion>(explosionFix2);
    }
}
