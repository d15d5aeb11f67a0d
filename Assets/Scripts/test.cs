using UnityEngine;

/// <summary>
/// Empty behaviour with no logic; attaching it changes nothing.
/// </summary>
public class test : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
