/*
 * Keeps the stop object hidden from the start and shows it while a Player-tagged collider is
 * inside this trigger.
 */
using UnityEngine;

[System.Serializable]
public class NoEntry : MonoBehaviour
{
    public GameObject stop;

    public virtual void Start()
    {
        this.stop.gameObject.SetActive(false);
    }
    
    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
            this.stop.gameObject.SetActive(true);
    }

    public virtual void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
            this.stop.gameObject.SetActive(true);
    }

    public virtual void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            this.stop.gameObject.SetActive(false);
            // Once the player leaves, this trigger object is destroyed after 3 seconds, so later
            // entries no longer show stop.
            Destroy(this.gameObject, 3);
        }
    }
    
    public virtual void Main()
    {
    }
}
