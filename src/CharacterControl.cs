/*
 * Drives a 2D player body. Each fixed step samples a ground circle, feeds the Animator, applies
 * horizontal input only while canMove, and mirrors the sprite to face the input. It then runs Hit
 * or Respawn depending on the shared isDead flag, while Update handles the jump. Collision
 * callbacks set canMove from the grounded value of the last fixed step and parent the player to
 * moving platforms.
 */
using System;
using UnityEngine;

[System.Serializable]
public class CharacterControl : MonoBehaviour
{
    public float maxSpeed = 10f;
    public bool facingRight = true;
    public Animator anim;
    public bool grounded;
    public Transform groundCheck;
    public float groundRadius = 0.2f;
    public LayerMask whatIsGround;
    public float jumpForce = 700f;
    public bool canMove = false;
    /// <summary>
    /// Static, so other scripts can set it without a reference, and all instances share one value.
    /// </summary>
    [NonSerialized]
    public static bool isDead;
    public Rigidbody2D freeze;
    public Transform spawnPoint;
    public float hitTimer;

    public virtual void Start()
    {
        anim = (Animator) GetComponent(typeof(Animator));
        freeze = (Rigidbody2D) GetComponent(typeof(Rigidbody2D));
        hitTimer = 0;
    }
    
    public virtual void Update()
    {
        if (this.grounded && Input.GetKeyDown(KeyCode.W))
        {
            this.anim.SetBool("Ground", false);
            this.rigidbody2D.AddForce(new Vector2(0, this.jumpForce));
        }
    }
    
    public virtual void FixedUpdate()
    {
        // True when any collider on the whatIsGround layers overlaps a circle of groundRadius
        // around groundCheck.
        this.grounded = Physics2D.OverlapCircle(this.groundCheck.position, this.groundRadius, this.whatIsGround);
        this.anim.SetBool("Ground", this.grounded);
        this.anim.SetFloat("vSpeed", this.rigidbody2D.velocity.y);
        float move = 0;

        if (this.canMove == true)
        {
            move = Input.GetAxis("Horizontal");
            this.anim.SetFloat("Speed", Mathf.Abs(move));
            // Horizontal velocity is set outright while vertical is kept. For example, axis 0.5
            // with maxSpeed 10 gives 5 units/s.
            this.rigidbody2D.velocity = new Vector2(move * this.maxSpeed, this.rigidbody2D.velocity.y);
        }

        if (move > 0 && !this.facingRight)
            this.Flip();
        else if (move < 0 && this.facingRight)
            this.Flip();
        // Exactly one runs each fixed step: Hit counts toward the respawn while dead, and Respawn
        // otherwise turns physics back on.
        if (isDead)
            this.Hit();
        else
            this.Respawn();
        this.anim.SetBool("isDead", isDead);
    }
    
    public virtual void Flip()
    {
        this.facingRight = !this.facingRight;
        Vector3 scale = this.transform.localScale;
        scale.x = scale.x * -1;
        this.transform.localScale = scale;
    }
    
    public virtual void Hit()
    {
        this.freeze.isKinematic = true;
        this.grounded = true;
        // Called from FixedUpdate, so deltaTime is the fixed timestep. At 0.02 s it takes 100
        // steps to reach 2.
        this.hitTimer += Time.deltaTime;

        if (this.hitTimer >= 2)
        {
            this.transform.position = this.spawnPoint.position;
            this.hitTimer = 0;
            isDead = false;
        }
    }
    
    public virtual void Respawn()
    {
        this.freeze.isKinematic = false;
    }
    
    public virtual void OnCollisionEnter2D(Collision2D theCollision)
    {
        Vector2 velocity = this.rigidbody2D.velocity;
        velocity.y -= 0.1f;
        this.rigidbody2D.velocity = velocity;

        // Uses grounded from the last fixed step, so touching something while airborne blocks
        // horizontal input.
        if (!this.grounded)
            this.canMove = false;
        else
            this.canMove = true;
        
        if (theCollision.gameObject.tag == "moving platform")
        {
            this.transform.parent = theCollision.transform;
        }
    }

    public virtual void OnCollisionExit2D(Collision2D other)
    {
        // Leaving any contact re-enables input, even in the air.
        this.canMove = true;

        if (other.gameObject.tag == "moving platform")
        {
            this.transform.parent = null;
        }
    }

    public virtual void OnCollisionStay2D(Collision2D other)
    {
        Vector2 velocity = this.rigidbody2D.velocity;
        velocity.y -= 0.1f;
        this.rigidbody2D.velocity = velocity;

        if (!this.grounded)
            this.canMove = false;
        else
            this.canMove = true;
    }
    
    public virtual void Main()
    {
    }
}
