using UnityEngine;

/// <summary>
/// Switches music by toggling the two music objects; at most one is active after any call.
/// </summary>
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
    // Start is called before the first frame update
    void Start()
    {
        // Both start silent; something must call a PlayMusic method before any music is heard.
        MainMenuMusic.SetActive(false);
        InGameMusic.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
       

    }

    public void PlayMusic_MainMenu()
    {
        MainMenuMusic.SetActive(true);
        InGameMusic.SetActive(false);
    }
    public void PlayMusic_InGame()
    {
        MainMenuMusic.SetActive(false);
        InGameMusic.SetActive(true);
    }
}
