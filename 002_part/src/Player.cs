using UnityEngine;

public class Player : MonoBehaviour
{
    public Rigidbody2D rigid;
    public GameObject PlayerObj;
    public GameObject Langue;

    public float speed;
    public float jump;
    public Transform _transform;
    public bool _isGrounded;

    /// <summary>
    /// Empty; calling it does not move or hide the Langue object.
    /// </summary>
    public void TongueBack()
    {
        
    }
}
