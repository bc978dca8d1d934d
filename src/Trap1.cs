/*
 * Lowers the bot object at speed units per second while a canMove-tagged collider stays in this
 * trigger, and never raises it again.
 */
using UnityEngine;

[System.Serializable]
public class Trap1 : MonoBehaviour
{
    public GameObject bot;
    public float speed;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.tag == "canMove")
        {
            Vector3 position = this.bot.gameObject.transform.position;
            position.y -= this.speed * Time.deltaTime;
            this.bot.gameObject.transform.position = position;
        }
    }
    
    public virtual void Main()
    {
    }
}
