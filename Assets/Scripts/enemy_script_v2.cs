/*
 * A patrolling enemy that moves left or right at moveSpeed and picks its direction again every
 * switchSideTime seconds. Touching an object on the Player layer adds one hit on the game manager
 * and deactivates the enemy.
 */
using UnityEngine;
using Random = UnityEngine.Random;

public class enemy_script_v2 : MonoBehaviour
{
    [SerializeField]
    private float moveSpeed = 2f;
    [SerializeField]
    private float switchSideTime = 1f;

    // rand vars
    private int rand_index = 1;
    private int[] possible_directions = new int[2];

    private int direction;


    //Game Manager
    public Game_Manager GameManagerCall;
    public GameObject MobDel;

    // Start is called before the first frame update
    void Start()
    {
        // Repeats MoveEnemy every switchSideTime seconds, starting with no delay.
        InvokeRepeating("MoveEnemy", 0.0f, switchSideTime);
        possible_directions[0] = -1;
        possible_directions[1] = 1;
        rand_index = Random.Range(0, 1);
        direction = possible_directions[rand_index];
    }

    // Update is called once per frame
    void Update()
    {
        // Direction is -1 or 1, so the enemy moves moveSpeed units per second along its local x
        // axis; the default is 2.
        transform.Translate(new Vector3(direction, 0f, 0) * Time.deltaTime * moveSpeed);
    }

    void MoveEnemy()
    {
        // The int overload of Random.Range excludes its upper bound, so (0, 2) picks index 0 or 1,
        // meaning -1 or 1 with equal chance.
        rand_index = Random.Range(0, 2);
        direction = possible_directions[rand_index];
        print(direction);
    }

    void OnCollisionEnter2D(Collision2D other)
    {

        if (other.gameObject.layer == LayerMask.NameToLayer("Player") && other.gameObject.layer != LayerMask.NameToLayer("Tongue"))
        {
            print("Take damage");
            GameManagerCall.MobHit();
            MobDel = gameObject;
            MobDel.SetActive(false);
        }
    }
}
