/*
 * Controls the player character with the legacy Input axes and buttons each frame. The horizontal
 * axis sets velocity, while Jump and Fire2 work only when a downward circle cast finds Ground. The
 * sprite is mirrored to face the pressed direction. Fire2 and Fire3 show the tongue object, and
 * TongueBack hides it again. Animator parameters for grounded, walking and vertical speed are
 * updated from the same state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class Player : MonoBehaviour
{
    public Rigidbody2D rigid;
    public GameObject PlayerObj;
    public GameObject Langue;
    public float speed;
    private float Move;
    public float jump;
    private bool JumpCheck = false;
    private bool facingRight = false;
    Animator _animator;
    public Transform _transform;
    public bool _isGrounded;
    void Start()
    {
        rigid = GetComponent<Rigidbody2D>();
        _animator = GetComponent<Animator>();
    }

    void Update()
    {
        _isGrounded = checkGrounded();
        print(_isGrounded);
        // Grounding is checked first so the jump and tongue tests below use this frame's result.
        _animator.SetBool("IsGrounded", _isGrounded);
        Move = Input.GetAxis("Horizontal");
        
        rigid.velocity = new Vector2(Move, rigid.velocity.y);

        // This assignment replaces the one above, so horizontal speed ends as speed times the
        // axis: speed 5 at axis 0.4 gives 2.
        rigid.velocity = new Vector2(speed * Move, rigid.velocity.y);

        if (Input.GetButtonDown("Jump") && _isGrounded == true)
        {

            // The grounded check stops a second jump from starting in mid-air.
            rigid.AddForce(new Vector2(rigid.velocity.x, jump));

        }

        if (Input.GetButtonDown("Fire2") && _isGrounded == true)
        {
            Langue.SetActive(true);
            _animator.SetTrigger("Tongue");
        }


        if (Input.GetKeyDown("t"))
        {
            print("Game");
            // T reloads the main menu scene by name at any time, grounded or not.
            SceneManager.LoadScene("Main_Menu");
        }

        if (Input.GetButtonDown("Fire3") && _isGrounded == true)
        {
            print("Flip");
            Langue.SetActive(true);
            // Mirrors the sprite by negating x scale and toggles facingRight with it, as Flip does.
            facingRight = !facingRight;
            transform.localScale = new Vector3(transform.localScale.x * -1, transform.localScale.y, transform.localScale.z);
        }

        float horizontal = Input.GetAxisRaw("Horizontal");
        // Flips when input points against the current facing. With facingRight false, pressing
        // left flips and sets it true, and pressing right then flips it back to false.
        if (horizontal > 0 && facingRight)
        {
            Flip();
        }
        else if (horizontal < 0 && !facingRight)
        {
            Flip();
        }

        // Walking is set only when Move and scale x share a sign: scale 1 with Move 0.5 gives -0.5
        // < 0. The flip above normally makes them agree, and walking is cleared only when the axis
        // reads exactly 0.
        if (-transform.localScale.x * Move < 0)
        {
            _animator.SetBool("IsWalking", true);
        }

        if (Input.GetAxis("Horizontal") == 0)
        {
            _animator.SetBool("IsWalking", false);
        }
        _animator.SetFloat("YVelocity", rigid.velocity.y);
    }
    private void Flip()
    {
        facingRight = !facingRight;
        Vector2 scale = transform.localScale;
        scale.x *= -1;
        transform.localScale = scale;
    }
    private void FixedUpdate()
    {

    }

    /// <summary>
    /// Casts a circle of radius 0.2 downward from _transform for up to 0.5 units, against the
    /// Ground layer only. Any hit counts as grounded.
    /// </summary>
    private bool checkGrounded()
    {
        Vector2 position = _transform.position;
        float radius = 0.2f;
        Vector2 direction = Vector2.down;
        float groundCheckDistance = 0.5f;
        LayerMask mask = LayerMask.GetMask("Ground");

        RaycastHit2D hit = Physics2D.CircleCast(position, radius, direction, groundCheckDistance, mask);

        return hit.collider != null;
    }

    /// <summary>
    /// This is the only place in the class that hides the tongue; Fire2 and Fire3 only show it.
    /// </summary>
    public void TongueBack()
    {
        Langue.SetActive(false);
    }
}
