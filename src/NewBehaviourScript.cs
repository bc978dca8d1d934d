/*
 * Moves its object down and left at speed units per second on each axis. It is destroyed by any
 * solid collision or by touching a trigger named Shield, and touching a Player-tagged collider
 * destroys both objects.
 */
using System;
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript : MonoBehaviour
{
    public float speed;

    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
        Vector3 position = this.transform.position;
        position.x -= this.speed * Time.deltaTime;
        position.y -= this.speed * Time.deltaTime;
        this.transform.position = position;
    }

    public virtual void OnTriggerEnter2D(Collider2D other)
    {
        // Matched by object name, not by tag.
        if (other.name == "Shield")
            Destroy(this.gameObject);
        if (other.gameObject.tag == "Player")
        {
            Destroy(this.gameObject);
            Destroy(other.gameObject);
        }
    }
    
    public virtual void OnCollisionEnter2D(Collision2D other)
    {
        Destroy(this.gameObject);
    }
    
    public virtual void Main()
    {
    }
}
