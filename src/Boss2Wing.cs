/*
 * Drives one wing of a boss: five seconds after starting it fires one bullet pattern through
 * UbhShowcaseCtrl, chosen by id, and on trigger contact with certain tagged objects it spawns
 * pooled explosion effects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Boss2Wing : MonoBehaviour
{
    private int heathBar;

    public GameObject fire;

    public int id;

    private float time2;

    private bool isFire;
    public GameObject body;
    private bool isCheck;

    private float fireRate2 = 1.3f;

    // Start is called before the first frame update
    IEnumerator Start()
    {
        // Start runs as a coroutine, so the pattern fires once, five seconds in.
        yield return new WaitForSeconds(5);

        // id 1 selects pattern 2; any other id selects pattern 3.
        if (id == 1)
        {
            UbhShowcaseCtrl.instance.ShotUbh(2);
        }
        else
        {
            UbhShowcaseCtrl.instance.ShotUbh(3);
        }



    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("danta") || other.CompareTag("danta2") || other.CompareTag("danta26"))
        {
            GameManager.Instance.explosionE01Pool.New().SetInfo(other.transform.position);
            other.gameObject.SetActive(false);
        }

        // bullet9 contacts only spawn an effect; the object stays active.
        if (other.CompareTag("bullet9"))
        {


            GameManager.Instance.explosionE01Pool.New().SetInfo(other.transform.position);

        }

        if (other.CompareTag("dan5"))
        {
            // This explosion is placed at the wing's own position, not the contact point.
            GameManager.Instance.explosionFix2Pool.New().SetInfo(transform.position);
            other.gameObject.SetActive(false);
        }
    }
}
