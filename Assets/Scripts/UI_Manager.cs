/*
 * Shows the hit and mushroom counts that Game_Manager writes into lifeUI and champiUI each frame,
 * and handles the return from a finished level. GameOver and Victory each show their panel and
 * subtract one frame's time from timerUI. Game_Manager calls them every frame while its end
 * condition holds, so the timer counts down, and the main menu scene loads once it drops below
 * zero.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UI_Manager : MonoBehaviour
{
    public GameObject VictoryPH;
    public GameObject GameOverPH;

    //Timer
    public float timerUI = 5f;

    //UI
    public int lifeUI;
    public int champiUI;
    public GameObject Life1;
    public GameObject Life2;
    public GameObject Life3;
    public GameObject Life4;
    public GameObject Life5;


    public GameObject Champ1;
    public GameObject Champ2;
    public GameObject Champ3;


    void Start()
    {
        lifeUI = 0;
        champiUI = 0;
    }

    void Update()
    {

        // Hit icons up to the count are switched on, so two hits in one frame skip none, and all go
        // off again when a mushroom clears the count.
        if (lifeUI == 0)
        {
            Life1.gameObject.SetActive(false);
            Life2.gameObject.SetActive(false);
            Life3.gameObject.SetActive(false);
            Life4.gameObject.SetActive(false);
            Life5.gameObject.SetActive(false);
        }
        if (lifeUI >= 1)
        {
            Life1.gameObject.SetActive(true);
        }
        if (lifeUI >= 2)
        {
            Life2.gameObject.SetActive(true);
        }
        if (lifeUI >= 3)
        {
            Life3.gameObject.SetActive(true);
        }
        if (lifeUI >= 4)
        {
            Life4.gameObject.SetActive(true);
        }
        if (lifeUI >= 5)
        {
            Life5.gameObject.SetActive(true);
        }

        // Mushroom icons match exact counts and are never turned off. Since the count rises by one
        // at a time, each icon lights as the count passes its number.
        if (champiUI == 1)
        {
            Champ1.gameObject.SetActive(true);
        }
        if (champiUI == 2)
        {
            Champ2.gameObject.SetActive(true);
        }
        if (champiUI == 3)
        {
            Champ3.gameObject.SetActive(true);
        }
        if (timerUI < 0)
        {
            SceneManager.LoadScene(0);
        }
    }

    public void GameOver()
    {
        GameOverPH.SetActive(true);

        timerUI = timerUI - Time.deltaTime;
    }
    public void Victory()
    {
        VictoryPH.SetActive(true);
        timerUI = timerUI - Time.deltaTime;
    }

}
