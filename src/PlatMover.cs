/*
 * Records the start position in Start. Each fixed step first updates the max flag from the
 * position, then moves one step, so max works as the direction flag.
 */
using UnityEngine;

/// <summary>
/// The same oscillation as PlatMoverReverse, but upward or rightward, between the start position and
/// start plus maxAmount.
/// </summary>
[System.Serializable]
public class PlatMover : MonoBehaviour
{

    private float xPos;
    private float yPos;
    /// <summary>
    /// False heads away from the start, true heads back. Starting false, the platform first moves
    /// up or right.
    /// </summary>
    public bool max;
    public bool vert;
    public int maxAmount;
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
            // The flag flips only past the bounds and holds between them. With start y 0,
            // maxAmount 3 and step 0.5, the platform rises to 3, falls to −0.5, then turns,
            // overshooting the start by one step.
            if (this.transform.position.y >= this.yPos + this.maxAmount)
                this.max = true;
            else if (this.transform.position.y < this.yPos)
                this.max = false;
        }
        else if (this.transform.position.x >= this.xPos + this.maxAmount)
            this.max = true;
        else if (this.transform.position.x < this.xPos)
            this.max = false;

        Vector3 position = this.transform.position;
        if (this.vert)
        {
            if (this.max)
                position.y -= this.step;
            else
                position.y += this.step;
        }
        else if (this.max)
            position.x -= this.step;
        else
            position.x += this.step;
        this.transform.position = position;
    }
    
    public virtual void Main()
    {
    }
}
