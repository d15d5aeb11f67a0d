using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class Musics_Manager : MonoBehaviour
{
    //Main Menu
    public GameObject MainMenuMusic;

    //Ingame
    public GameObject InGameMusic;

    /// <summary>
    /// Header only groups the two AudioSource fields in the Inspector; it changes no behaviour.
    /// </summary>
    [Header("Sources")]
    public AudioSource MenuMusic;
    public AudioSource GameMusic;

    /// <summary>
    /// Empty, so neither music source is started or stopped by these calls.
    /// </summary>
    public void PlayMusic_MainMenu()
    {
        
    }
    public void PlayMusic_InGame()
    {

    }
}
