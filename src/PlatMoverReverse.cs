/*
 * Oscillates along y when vert and along x otherwise, between the start position and start minus
 * minAmount. It moves step per fixed step, heading down or left first.
 */
using UnityEngine;

[System.Serializable]
public class PlatMoverReverse : MonoBehaviour
{

    private float xPos;
    private float yPos;
    /// <summary>
    /// Direction flag: false heads toward the lower bound, true heads back toward the start.
    /// </summary>
    public bool min;
    public bool vert;
    public int minAmount;
    public float step;
    
    public virtual void Start()
    {
        this.xPos = this.transform.position.x;
        this.yPos = this.transform.position.y;
    }
    
    public virtual void FixedUpdate()
    {
        if (this.vert)
        {
            // With start x 0, minAmount 2 and step 0.5, the platform moves to −2, sets min, climbs
            // until x > 0 (0.5), then clears it. It overshoots the start by up to one step.
            if (this.transform.position.y <= this.yPos - this.minAmount)
                this.min = true;
            else if (this.transform.position.y > this.yPos)
                this.min = false;
        }
        else if (this.transform.position.x <= this.xPos - this.minAmount)
            this.min = true;
        else if (this.transform.position.x > this.xPos)
            this.min = false;

        Vector3 position = this.transform.position;
        if (this.vert)
        {
            if (this.min)
                position.y += this.step;
            else
                position.y -= this.step;
        }
        else if (this.min)
            position.x += this.step;
        else
            position.x -= this.step;
        this.transform.position = position;
    }
    
    public virtual void Main()
    {
    }
}
