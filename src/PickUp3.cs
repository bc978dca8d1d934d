/*
 * When a Player-tagged object collides with this pickup, the pickup is destroyed and the shield
 * object is activated. Destroy is deferred to the end of the frame, so the activation still runs.
 */
using UnityEngine;

[System.Serializable]
public class PickUp3 : MonoBehaviour
{
    public GameObject shield;

    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
    }
    
    public virtual void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            Destroy(this.gameObject);
            this.shield.gameObject.SetActive(true);
        }
    }
    
    public virtual void Main()
    {
    }
}
