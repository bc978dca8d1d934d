/*
 * Marks the player dead when it enters this trigger by setting the static CharacterControl.isDead,
 * which CharacterControl then acts on.
 */
using UnityEngine;

[System.Serializable]
public class PlayerRespawing : MonoBehaviour
{
    public GameObject player;
    public Transform spawnpoint;
    public bool dead;
    public float timer;
    public bool respawn;

    public virtual void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
            CharacterControl.isDead = true;
    }
    
    public virtual void Main()
    {
    }
}
