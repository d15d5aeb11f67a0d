using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Menu_Manager : MonoBehaviour
{
    /// <summary>
    /// Scene loading and quitting go through this reference; it must be assigned in the Inspector.
    /// </summary>
    public Scenes_Manager ScenesManagerCall;

    /// <summary>
    /// Read by no method shown; every handler body is empty, so toggling it has no effect here.
    /// </summary>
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

    //Main Menu
    public void MainButtons_Play()
    {
        
    }
    public void MainButtons_MenuPlayGame()
    {
        
    }
    public void MainButtons_MenuFakeTuto()
    {
        
    }
    public void MainButtons_MenuContinue()
    {
        
    }
    public void MainButtons_MenuOptions()
    {
        
    }
    public void MainButtons_MenuTeam()
    {
        
    }
    public void MainButtons_MenuBack()
    {
        
    }
    public void MainButtons_MenuSkip()
    {
        
    }
    public void MainButtons_MenuQuit()
    {
        
    }

    //Animation Event
    public void AnimScript_MainMenuMusicPlay()
    {
        
    }
}
