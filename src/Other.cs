/*
 * Clamps the height from below each frame: any y at or under max is set to max, so the object
 * never stays beneath it.
 */
using UnityEngine;

[System.Serializable]
public class Other : MonoBehaviour
{
    public float max;

    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
        if (this.transform.position.y <= this.max)
        {
            Vector3 position = this.transform.position;
            position.y = this.max;
            this.transform.position = position;
        }
    }
    
    public virtual void Main()
    {
    }
}
