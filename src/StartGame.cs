/*
 * Loads the scene named Level_1 on the first frame any key other than Escape is pressed.
 */
using UnityEngine;

[System.Serializable]
public class StartGame : MonoBehaviour
{
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
        if (Input.anyKeyDown && !Input.GetKeyDown(KeyCode.Escape))
            Application.LoadLevel("Level_1");
    }
    
    public virtual void Main()
    {
    }
}
