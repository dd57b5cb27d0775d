/*
 * A collider tagged "Respawn" entering the trigger swaps Muzon1 for Muzon2, enables the three Boss
 * objects and sets ZoneState to 1; Update then counts frames and, at 263, swaps Muzon2 for Muzon3.
 */
using System;
using UnityEngine;

[Serializable]
public class TimeSoundZONA : MonoBehaviour
{
    public GameObject Muzon1;

    public GameObject Muzon2;

    public GameObject Muzon3;
    public GameObject Boss1;
    public GameObject Boss2;
    public GameObject Boss3;
    /// <summary>
    /// Set to 1 once the trigger fires; Update counts only then.
    /// </summary>
    public int ZoneState;
    public int Elapsed;
    public TimeSoundZONA()
    {
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.collider.tag == "Respawn")
        {
            this.Muzon1.SetActive(false);
            this.Muzon2.SetActive(true);
            this.ZoneState = 1;
            this.Boss1.SetActive(true);
            this.Boss2.SetActive(true);
            this.Boss3.SetActive(true);
        }
    }

    // Update is called once per frame
    public virtual void Update()
    {
        if (this.ZoneState == 1)
        {
            // Elapsed counts frames, not seconds, so the delay depends on frame rate: about 4.4
            // seconds at 60 fps.
            if (this.Elapsed < 263)
            {
                this.Elapsed = this.Elapsed + 1;
            }

            // Elapsed stays at 263, so this branch runs again every later frame and repeats the
            // same swap.
            if (this.Elapsed == 263)
            {
                this.Muzon2.SetActive(false);
                this.Muzon3.SetActive(true);
                this.Elapsed = 263;
            }
        }
    }

    public virtual void Main()
    {
        this.Muzon2.SetActive(false);
        this.Muzon3.SetActive(false);
    }
}
