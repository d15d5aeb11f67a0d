/*
 * Loads scenes by build index for the menu and the game, and quits the application. Each frame it
 * also watches debug key chords: holding D with 0 to 3 loads that scene index. Releasing Fire2
 * while the credits object is active returns the menu to its main panel.
 */
using UnityEngine;

public class Scenes_Manager : MonoBehaviour
{
    //Singleton
    /// <summary>
    /// Last awakened instance wins; each scene load replaces it.
    /// </summary>
    public static Scenes_Manager Instance;

    public GameObject CreditClic;
    public Menu_Manager MenuManagerCall;

    void Start()
    {

    }

    void Awake()
    {
        Instance = this;
    }
    // Update is called once per frame
    void Update()
    {
        // The non-short-circuit & evaluates both key checks, but on bools it gives the same result
        // as &&.
        if ((Input.GetKey("d")) & (Input.GetKey("0")))
        {
            print("Debug menu");
            UnityEngine.SceneManagement.SceneManager.LoadScene(0);
        }
        if ((Input.GetKey("d")) & (Input.GetKey("1")))
        {
            print("Debug scene 1");
            UnityEngine.SceneManagement.SceneManager.LoadScene(1);
        }
        if ((Input.GetKey("d")) & (Input.GetKey("2")))
        {
            print("Debug scene 2");
            UnityEngine.SceneManagement.SceneManager.LoadScene(2);
        }
        if ((Input.GetKey("d")) & (Input.GetKey("3")))
        {
            print("Debug scene 3");
            UnityEngine.SceneManagement.SceneManager.LoadScene(3);
        }
        if ((Input.GetButtonUp("Fire2")) & (CreditClic.activeInHierarchy == true))
        {
            print("Debug menu");
            MenuManagerCall.MainButtons_MenuBack();
        }

    }

    public void StartMainMenu() //Main menu
    {
        // Index 0 is the main menu, matching the D+0 chord and the UI's return after its end
        // timer.
        UnityEngine.SceneManagement.SceneManager.LoadScene(0);
    }

    public void StartGame()
    {
        // Index 1 is the scene loaded by the menu's Play button.
        UnityEngine.SceneManagement.SceneManager.LoadScene(1);
    }

    public void Credits()
    {
        print("Credits");
    }

    public void QuitGame()
    {
        Debug.Log("Quit");
        Application.Quit();
    }
}
