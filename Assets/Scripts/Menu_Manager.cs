/*
 * Runs the main menu by switching which panel objects are active: a splash screen, the main menu
 * and five sub-panels. Each panel handler turns on the one it names and turns off the other
 * sub-panels, so only the chosen one shows. Starting the game and quitting are passed to the scene
 * manager, and menu music is passed to the music manager.
 */
using UnityEngine;

public class Menu_Manager : MonoBehaviour
{
    public Scenes_Manager ScenesManagerCall;

    public bool ActiveDebugInputs;

    //Panels
    public GameObject SplashScreen;
    public GameObject MainMenu;
    public GameObject PlayGame;
    public GameObject FakeTuto;
    public GameObject Continue;
    public GameObject Options;
    public GameObject Team;

    //Musics - SFX
    public Musics_Manager MusicsCall;

    // Start is called before the first frame update
    void Start()
    {
        // Start hides the five sub-panels but leaves the splash screen and main menu as they were
        // set in the scene.
        PlayGame.SetActive(false);
        FakeTuto.SetActive(false);
        Continue.SetActive(false);
        Options.SetActive(false);
        Team.SetActive(false);

        // Turns debug inputs off on each load, overriding any Inspector value.
        ActiveDebugInputs = false;
    }

    // Update is called once per frame
    void Update()
    {
    }
    //Main Menu
    public void MainButtons_Play()
    {
        // Loads the game scene through the scene manager instead of swapping panels like the other
        // handlers.
        ScenesManagerCall.StartGame();
    }

    public void MainButtons_MenuPlayGame()
    {
        MainMenu.SetActive(false);
        PlayGame.SetActive(true);
        FakeTuto.SetActive(false);
        Continue.SetActive(false);
        Options.SetActive(false);
        Team.SetActive(false);

    }

    public void MainButtons_MenuFakeTuto()
    {
        MainMenu.SetActive(false);
        PlayGame.SetActive(false);
        FakeTuto.SetActive(true);
        Continue.SetActive(false);
        Options.SetActive(false);
        Team.SetActive(false);
    }

    public void MainButtons_MenuContinue()
    {
        MainMenu.SetActive(false);
        PlayGame.SetActive(false);
        FakeTuto.SetActive(false);
        Continue.SetActive(true);
        Options.SetActive(false);
        Team.SetActive(false);
    }

    public void MainButtons_MenuOptions()
    {
        MainMenu.SetActive(false);
        PlayGame.SetActive(false);
        FakeTuto.SetActive(false);
        Continue.SetActive(false);
        Options.SetActive(true);
        Team.SetActive(false);
    }

    public void MainButtons_MenuTeam()
    {
        MainMenu.SetActive(false);
        PlayGame.SetActive(false);
        FakeTuto.SetActive(false);
        Continue.SetActive(false);
        Options.SetActive(false);
        Team.SetActive(true);
    }

    public void MainButtons_MenuBack()
    {
        // Returns to the main menu from any sub-panel. Scenes_Manager also calls this when Fire2
        // is released while its credits object is active.
        MainMenu.SetActive(true);
        PlayGame.SetActive(false);
        FakeTuto.SetActive(false);
        Continue.SetActive(false);
        Options.SetActive(false);
        Team.SetActive(false);
    }

    public void MainButtons_MenuSkip()
    {
        // Skip is the only handler that hides the splash screen. It leaves the main menu up with
        // every sub-panel hidden.
        SplashScreen.SetActive(false);
        MainMenu.SetActive(true);
        PlayGame.SetActive(false);
        FakeTuto.SetActive(false);
        Continue.SetActive(false);
        Options.SetActive(false);
        Team.SetActive(false);
    }

    public void MainButtons_MenuQuit()
    {
        // Quitting goes through the scene manager, which logs and calls Application.Quit.
        ScenesManagerCall.QuitGame();
    }
    //Animation Event
    /// <summary>
    /// Named for calls from an animation event, likely at the end of the splash animation.
    /// </summary>
    public void AnimScript_MainMenuMusicPlay()
    {
        // Starts menu music by activating its object and deactivating the in-game music object.
        MusicsCall.PlayMusic_MainMenu();
    }
}
