using UnityEngine;
using UnityEngine.UI;

public class Scenes_Manager : MonoBehaviour
{
    //Singleton
    public static Scenes_Manager Instance;
    
    public GameObject CreditClic;

    public Menu_Manager MenuManagerCall;

    public void StartMainMenu()
    {
        
    }

    public void StartGame()
    {
        
    }

    /// <summary>
    /// Credits and QuitGame are empty, so neither shows credits nor exits.
    /// </summary>
    public void Credits()
    {
        
    }
    public void QuitGame()
    {
        
    }
}
