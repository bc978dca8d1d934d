/*
 * Tracks a shield's energy and lifetime on two UI sliders. Each Bullet-tagged trigger hit costs
 * energy and destroys the bullet, while a 3-second timer counts down as long as energy remains.
 * When the timer runs out the shield is deactivated and the timer refilled. At zero energy the
 * shield is turned off and the timer is pinned at 0.
 */
using UnityEngine;

[System.Serializable]
public class ShieldEnergy : MonoBehaviour
{
    public int startingEnergy = 100;

    public int currentEnergy;

    public UnityEngine.UI.Slider healthSlider;

    public GameObject shield;
    public float timer;
    public UnityEngine.UI.Slider timerSlider;

    public virtual void Start()
    {
        this.currentEnergy = this.startingEnergy;
        this.healthSlider.maxValue = this.startingEnergy;
        this.timerSlider.maxValue = 3;
        this.timer = 3;
    }
    
    public virtual void FixedUpdate()
    {

        this.healthSlider.value = this.currentEnergy;
        this.timerSlider.value = this.timer;

        if (this.currentEnergy > 0)
        {
            this.timer -= Time.deltaTime;
            this.timerSlider.value = this.timer;
        }
        if (this.timer <= 0)
        {
            this.shield.gameObject.SetActive(false);
            // Refilling here restarts the countdown for the next activation.
            this.timer = 3;
        }
        if (this.currentEnergy <= 0)
        {
            this.currentEnergy = 0;
            this.timer = 0;
            this.timerSlider.value = 0;
            this.shield.gameObject.SetActive(false);
        }
    }

    public virtual void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Bullet")
        {
            // The float truncates toward zero: 99.5 becomes 99, so each bullet removes 1, and at 0
            // the result −0.5 stays 0.
            this.currentEnergy = (int) (this.currentEnergy - 0.5f);
            Destroy(other.gameObject);
        }
    }
    
    public virtual void Main()
    {
    }
}
