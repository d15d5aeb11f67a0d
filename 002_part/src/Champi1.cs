using UnityEngine;

/// <summary>
/// Only stores references; no collision handler exists, so eating it changes no count.
/// </summary>
public class Champi1 : MonoBehaviour
{
    //Game Manager
    public Game_Manager GameManagerCall;

    public GameObject ChampiDel;
}
