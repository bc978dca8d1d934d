/*
 * Toggles pause on each Escape release by flipping canPause and setting Time.timeScale to 0 or 1.
 */
using UnityEngine;

[System.Serializable]
public class PauseGame : MonoBehaviour
{
    public bool canPause = true;
    public float ts;
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
        // Update still runs at timeScale 0, so the same key can resume.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (!this.canPause)
                this.canPause = true;
            else
                this.canPause = false;
            if (!this.canPause)
                Time.timeScale = 0;
            else
                Time.timeScale = 1;
        }
    }
    
    public virtual void Main()
    {
    }
}
