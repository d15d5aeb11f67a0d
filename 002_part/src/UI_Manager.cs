using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class UI_Manager : MonoBehaviour
{
    public GameObject VictoryPH;
    public GameObject GameOverPH;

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

    //Timer
    public float timerUI;

    /// <summary>
    /// Empty, so neither VictoryPH nor GameOverPH is ever shown by these calls.
    /// </summary>
    public void GameOver()
    {
        
    }
    public void Victory()
    {
        
    }
}
