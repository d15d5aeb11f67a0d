using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Only stores references; nothing here calls MobHit or removes MobDel.
/// </summary>
public class enemy_script_v2 : MonoBehaviour
{
    //Game Manager
    public Game_Manager GameManagerCall;

    public GameObject MobDel;
}
