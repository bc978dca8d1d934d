using System;
using UnityEngine;

[System.Serializable]
public class Movement : MonoBehaviour
{

    public float playerSpeed;
    public float jumpSpeed;
    public bool canJump = true;

    public virtual void Start()
    {
    }
    
    /// <summary>
    /// Horizontal moves change the position directly by speed times frame time, so they ignore
    /// physics, while the jump adds to the rigidbody's vertical velocity.
    /// </summary>
    public virtual void Update()
    {
        if (Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow))
        {
            Vector3 position = transform.position;
            position.x += playerSpeed * Time.deltaTime;
            transform.position = position;
        }
        if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow))
        {
            Vector3 position = transform.position;
            position.x -= playerSpeed * Time.deltaTime;
            transform.position = position;
        }
        if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow))
        {
            if (canJump)
            {
                Vector3 velocity = rigidbody.velocity;
                velocity.y += jumpSpeed;
                rigidbody.velocity = velocity;
            }
            // This is cleared whenever the jump key is held, so one press gives one boost until
            // a new contact re-arms it.
            canJump = false;
        }
    }
    
    /// <summary>
    /// Touching anything anew re-arms the jump, walls and ceilings included.
    /// </summary>
    public virtual void OnCollisionEnter()
    {
        canJump = true;
    }
    
    public virtual void Main()
    {
    }
}
