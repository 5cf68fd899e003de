/*
 * Moves a player each frame from keyboard input, stepping the transform along the child camera's
 * axes by speed. Start must run first, because it caches the starting speed and sprint modifier
 * that releasing shift and leaving flight restore. Flight is allowed only once canFly is set, and
 * it swaps the sprint multiplier and drives an upward velocity.
 */
using UnityEngine;

public class characterMovement : MonoBehaviour
{
    Rigidbody r;
    public float sprintMod;
    public float origSpeed;
    public float origSprintMod;
    public float flySpeed;
    public float flySprintMod;
    public float speed;
    public float jumpHeight;
    public Camera c;
    public bool canFly = false;
    public bool flight = false;

    /// <summary>
    /// Caches the original speed and sprint modifier so that sprinting and flight can be undone
    /// later.
    /// </summary>
    void Start()
    {
        //Set global speed
        origSpeed = speed;
        origSprintMod = sprintMod;

        //Default player components like rigidbody (created in-engine)
        r = GetComponent<Rigidbody>();
        c = GetComponentInChildren<Camera>();
    }

    // Update is called once per frame
    void Update()
    {
        //Button sweep to Update, this should present fewer problems

        //wasd movement
        if (Input.GetKey(KeyCode.W))
        {
            // Each held key adds one step of speed along a camera axis, so W and D together move
            // diagonally.
            transform.Translate(c.gameObject.transform.forward * speed);
        }
        if (Input.GetKey(KeyCode.A))
        {
            transform.Translate(-c.gameObject.transform.right * speed);
        }
        if (Input.GetKey(KeyCode.S))
        {
            transform.Translate(-c.gameObject.transform.forward * speed);
        }
        if (Input.GetKey(KeyCode.D))
        {
            transform.Translate(c.gameObject.transform.right * speed);
        }

        //Jump
        if (Input.GetKeyDown(KeyCode.Space))
        {
            // A jump is a single instant displacement of jumpHeight for each press, not a physics
            // force.
            transform.Translate(c.gameObject.transform.up * jumpHeight);
        }

        //Toggle flight... duh
        if (Input.GetKeyDown(KeyCode.F) && canFly)
        {
            ToggleFlight();
        }

        //Makes dem fly, higher speed, etc...
        if (flight == true)
        {
            sprintMod = flySprintMod;
            // Reassigned every frame while flying, so it replaces any other velocity with a steady
            // climb.
            r.velocity = Vector3.up * flySpeed;
        }

        //Sprint mechanics
        if (Input.GetKeyDown(KeyCode.LeftShift) && flight == false)
        {
                // Multiplies once per press: speed 4 with sprintMod 2 gives 8, and release resets
                // it to origSpeed 4 rather than dividing.
                speed = speed * sprintMod;
        }
        if (Input.GetKeyUp(KeyCode.LeftShift) && flight == false)
        {
            speed = origSpeed;
        }

        if (Input.GetKeyDown(KeyCode.LeftShift) && flight == true)
        {
            speed = speed * flySprintMod;
        }
        if (Input.GetKeyUp(KeyCode.LeftShift) && flight == true)
        {
            speed = origSpeed;
        }

    }
    void ToggleFlight()
    {
        flight = !flight;
        if (flight == true)
        {
            // FreezeAll stops physics from moving or rotating the body while flying.
            r.constraints = RigidbodyConstraints.FreezeAll;
        }
        if (flight == false)
        {
            // Restores the sprint multiplier that Update replaced with flySprintMod during flight.
            sprintMod = origSprintMod;
        }
    }
        
}
