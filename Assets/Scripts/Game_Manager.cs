/*
 * Tracks hits taken and mushrooms eaten for a level. Each frame it checks for defeat at five hits
 * or victory at three mushrooms, then copies both counts to the UI manager for display.
 */
using UnityEngine;

public class Game_Manager : MonoBehaviour
{
    //UI
    public int life;
    public int ChampMiam;

    public UI_Manager UIManagerCall;

    //Joueur
    public GameObject PlayerFreeze;

    void Start()
    {
        life = 0;
        ChampMiam = 0;
    }

    void Update()
    {

        // While life stays at 5, this calls EventGameOver every frame, and the UI end timer
        // depends on that to count down.
        if (life == 5)
        {
            EventGameOver();
        }

        if (ChampMiam == 3)
        {
            EventVictory();
        }

        UIManagerCall.lifeUI = life;
        UIManagerCall.champiUI = ChampMiam;
    }

    public void MobHit()
    {
        life = life + 1;
        print("Mob +1");
    }
    public void ChampiHit()
    {
        ChampMiam = ChampMiam + 1;
        // Each mushroom wipes out the hits taken so far: 4 hits followed by a mushroom leaves life
        // at 0.
        life = 0;
    }

    public void EventGameOver()
    {
        UIManagerCall.GameOver();
        PlayerFreeze.SetActive(false);

    }
    public void EventVictory()
    {
        UIManagerCall.Victory();
        PlayerFreeze.SetActive(false);
    }
}
