/*
 * Quits the application timeOut seconds (9 by default) after waking, first detaching children if
 * detachChildren is set.
 */
using System;
using UnityEngine;

[Serializable]
public class TimedQuit : MonoBehaviour
{
    public float timeOut;

    public bool detachChildren;
    public TimedQuit()
    {
        this.timeOut = 9f;
    }

    // Use this for initialization
    public virtual void Awake()
    {
        // Invoke calls DestroyNow by its string name once the delay in seconds has passed.
        this.Invoke("DestroyNow", this.timeOut);
    }

    public virtual void DestroyNow()
    {
        if (this.detachChildren)
        {
            this.transform.DetachChildren();
        }

        Application.Quit();
    }

    public virtual void Main()
    {
    }
}
