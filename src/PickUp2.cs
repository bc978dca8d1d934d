/*
 * When a Player-tagged object collides with this pickup, the pickup is destroyed and the tele
 * object is activated. Destroy is deferred to the end of the frame, so the activation still runs.
 */
using UnityEngine;

[System.Serializable]
public class PickUp2 : MonoBehaviour
{
    public GameObject tele;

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
            this.tele.gameObject.SetActive(true);
        }
    }
    
    public virtual void Main()
    {
    }
}
