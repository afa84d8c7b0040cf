/*
 * Controls the player. Each frame it moves the player forward along negative x, jumps with an
 * impulse on Space while grounded, and shifts it between three lanes with A and D. The collision
 * callbacks keep isGrounded current from contact with Ground-tagged objects, and touching an
 * object named DeathPlane reloads MainMenu. StartGame switches this component on when its
 * countdown reaches one second.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Starsmile_move : MonoBehaviour
{
    public GameObject legsBefore;     
    public GameObject legsAfter;
    public float speed = 1f;
    public float jumpThrust = 1f;
    public bool isGrounded = true;
    /// <summary>
    /// steps is the lane number from 1 to 3, starting in the middle at 2. A moves toward lane 1 by
    /// adding 0.8 to z, and D moves toward lane 3 by subtracting it.
    /// </summary>
    public int steps = 2;

    // Start is called before the first frame update
    void Start()
    {
        legsBefore.SetActive(false);
        legsAfter.SetActive(true);
    }
    // Update is called once per frame
    void Update()
    {
        // Jump
        if (Input.GetKeyDown(KeyCode.Space))
        {
            // Only Ground-tagged contacts change isGrounded, so touching any other object never
            // re-enables jumping.
            if (isGrounded)
            {
                GetComponent <Rigidbody>().AddForce(Vector3.up * jumpThrust, ForceMode.Impulse);
            }
            else
            {
                Debug.Log("Can't jump.");
            }
        }
        // Move A
        if (Input.GetKeyDown(KeyCode.A))
        {
            if (steps == 2)
            {
                steps = 1;
                transform.position += new Vector3(0.0f, 0.0f, 0.8f);
            }
            else if (steps == 3)
            {
                steps = 2;
                transform.position += new Vector3(0.0f, 0.0f, 0.8f);
            }
            else
            {
                Debug.Log("Can't move anymore");
            }   
        }
        // Move D
        if (Input.GetKeyDown(KeyCode.D))
        {
            if (steps == 1)
            {
                steps = 2;
                transform.position -= new Vector3(0.0f, 0.0f, 0.8f);
            }
            else if (steps == 2)
            {
                steps = 3;
                transform.position -= new Vector3(0.0f, 0.0f, 0.8f);
            }
            else
            {
                Debug.Log("Can't move anymore");
            }
        }
        // Infinite movement forward
        transform.position -= new Vector3(speed * Time.deltaTime , 0, 0 );
    }

    public void OnCollisionStay(Collision coll)
    {
        if (coll.gameObject.CompareTag("Ground"))
        {
            isGrounded = true;
        }
    }
    public void OnCollisionEnter(Collision coll)
    {
        if(coll.gameObject.name == "DeathPlane")
        {
            SceneManager.LoadScene("MainMenu");
        }
    }
    public void OnCollisionExit(Collision coll)
    {
        if (coll.gameObject.CompareTag("Ground"))
        {
            isGrounded = false;
        }
    }
}
