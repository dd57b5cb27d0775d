/*
 * Destroys its own GameObject timeOut seconds (1 by default) after waking, first detaching
 * children when detachChildren is set.
 */
using System;
using UnityEngine;

[Serializable]
public class TimedObjectDestructorSPAS : MonoBehaviour
{
    public float timeOut;

    public bool detachChildren;
    public TimedObjectDestructorSPAS()
    {
        this.timeOut = 1f;
    }

    // Use this for initialization
    public virtual void Awake()
    {
        this.Invoke("DestroyNow", this.timeOut);
    }

    public virtual void DestroyNow()
    {
        if (this.detachChildren)
        {
            // Detaching first lets the children outlive the parent, since destroying a GameObject
            // also destroys its children.
            this.transform.DetachChildren();
        }

        UnityEngine.Object.DestroyObject(this.gameObject);
    }

    public virtual void Main()
    {
    }
}
