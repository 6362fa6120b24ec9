/*
 * Waits startDelay seconds, then plays this object's AudioSource once and moves the object along
 * its local down axis at 3 units per second. It is destroyed once its world y falls below -4.
 */
using UnityEngine;

public class cageOpening : MonoBehaviour
{
    bool started = false;
    public float startDelay = 1f;
    void Update()
    {
        if (startDelay <= 0)
        {
            if (!this.started)
            {
                this.GetComponent<AudioSource>().Play();
                this.started = true;
            }
            this.transform.Translate(0, -3 * Time.deltaTime, 0);
            if (this.transform.position.y < -4)
            {
                Destroy(this.gameObject);
            }
            return;
        }
        startDelay -= Time.deltaTime;
    }
}
