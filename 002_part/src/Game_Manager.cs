using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds the life and mushroom counters; every event method body is empty, so nothing here changes
/// them yet.
/// </summary>
public class Game_Manager : MonoBehaviour
{
    //UI
    public int life;
    public int ChampMiam;
    public UI_Manager UIManagerCall;

    //Joueur
    public GameObject PlayerFreeze;

    public void MobHit()
    {
        
    }

    public void ChampiHit()
    {

    }
    public void EventGameOver()
    {
        
    }
    public void EventVictory()
    {
        
    }
}
