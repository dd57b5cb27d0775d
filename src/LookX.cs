/*
 * Turns this object each late frame to face the target, either easing toward that heading or
 * snapping to it, and freezes any attached Rigidbody's rotation at start so physics does not fight
 * the turning.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class LookX : MonoBehaviour
{
    public Transform target;
    public GameObject Shtukovina;
    public float damping;

    public bool smooth;
    public LookX()
    {
        this.damping = 1f;
        this.smooth = true;
    }

    // Update is called once per frame
    public virtual void LateUpdate()
    {
        if (this.target)
        {
            if (this.smooth)
            {
                Vector3 relativePos = this.target.position - this.transform.position;
                Quaternion rotation = Quaternion.LookRotation(relativePos);
                // Slerp covers a fraction deltaTime*damping of the remaining angle each frame; at
                // damping 1 and 60 fps that is about 1.7%, so the turn slows as it nears the
                // target.
                this.transform.rotation = Quaternion.Slerp(this.transform.rotation, rotation, Time.deltaTime * this.damping);
            }
            else
            {
                this.transform.LookAt(this.target);
            }
        }
    }

    // Use this for initialization
    public virtual void Start()
    {
        if (this.GetComponent<Rigidbody>())
        {
            this.GetComponent<Rigidbody>().freezeRotation = true;
        }
    }

    public virtual void Main()
    {
    }
}
