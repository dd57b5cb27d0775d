/*
 * Plays this object's audio source timeOut seconds (7 by default) after waking; Main separately
 * switches Muzon2 off.
 */
using System;
using UnityEngine;

[Serializable]
public class TimeSound : MonoBehaviour
{
    public float timeOut;

    public AudioClip sounds;

    public GameObject Muzon2;
    public TimeSound()
    {
        this.timeOut = 7f;
    }

    // Use this for initialization
    public virtual void Awake()
    {
        // The method is looked up by its string name after the delay.
        this.Invoke("Now", this.timeOut);
    }

    public virtual void Now()
    {
        this.audio.Play();
    }

    public virtual void Main()
    {
        this.Muzon2.SetActive(false);
    }
}
