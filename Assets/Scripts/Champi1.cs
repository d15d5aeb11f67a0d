/*
 * Mushroom pickup: a collider on the Player or Tongue layer entering its trigger adds one mushroom
 * on the game manager, and the mushroom then deactivates itself.
 */
using UnityEngine;

public class Champi1 : MonoBehaviour
{
    //Game Manager
    public Game_Manager GameManagerCall;
    public GameObject ChampiDel;
    void Start()
    {

    }

    void Update()
    {
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.layer == LayerMask.NameToLayer("Player"))
        {
            GameManagerCall.ChampiHit();
            ChampiDel = gameObject;
            // The object is hidden rather than destroyed, so it leaves play but stays in the
            // scene.
            ChampiDel.SetActive(false);
        }
        if (other.gameObject.layer == LayerMask.NameToLayer("Tongue"))
        {
            GameManagerCall.ChampiHit();
            ChampiDel = gameObject;
            ChampiDel.SetActive(false);
        }
    }
}
