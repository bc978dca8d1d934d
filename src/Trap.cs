/*
 * While a collider tagged canMove stays inside this trigger, moves two top objects up and two bot
 * objects down at speed units per second. They stop when it leaves and never return.
 */
using UnityEngine;

[System.Serializable]
public class Trap : MonoBehaviour
{
    public GameObject[] top;
    public GameObject[] bot;
    public float speed;

    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
    }
    
    public virtual void OnTriggerStay2D(Collider2D other)
    {
        // Only indices 0 and 1 of each array move, so both need at least two elements. Each
        // staying collider triggers this once per physics step.
        if (other.gameObject.tag == "canMove")
        {
            Vector3 topFirst = this.top[0].gameObject.transform.position;
            topFirst.y += this.speed * Time.deltaTime;
            this.top[0].gameObject.transform.position = topFirst;

            Vector3 topSecond = this.top[1].gameObject.transform.position;
            topSecond.y += this.speed * Time.deltaTime;
            this.top[1].gameObject.transform.position = topSecond;

            Vector3 botFirst = this.bot[0].gameObject.transform.position;
            botFirst.y -= this.speed * Time.deltaTime;
            this.bot[0].gameObject.transform.position = botFirst;

            Vector3 botSecond = this.bot[1].gameObject.transform.position;
            botSecond.y -= this.speed * Time.deltaTime;
            this.bot[1].gameObject.transform.position = botSecond;
        }
    }
    
    public virtual void Main()
    {
    }
}
