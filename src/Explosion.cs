/*
 * A component whose only behaviour is moving its object to the position passed to SetInfo.
 */
using UnityEngine;

public class Explosion : MonoBehaviour
{
    public void SetInfo(Vector3 position)
    {
        transform.position = position;
    }
}
