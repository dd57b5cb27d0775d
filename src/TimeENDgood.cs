/*
 * Shows a level-complete box on screen and quits the application timeOut seconds (10 by default)
 * after the object wakes.
 */
using System;
using UnityEngine;

[Serializable]
public class TimeENDgood : MonoBehaviour
{
    public float timeOut;

    public TimeENDgood()
    {
        this.timeOut = 10f;
    }

    // Use this for initialization
    public virtual void Awake()
    {
        // Invoke finds DestroyNow by its string name, so renaming that method stops the quit.
        this.Invoke("DestroyNow", this.timeOut);
    }

    public virtual void OnGUI()
    {
        GUI.Box(new Rect(Screen.width / 2 - 25, Screen.height / 2 - 25, 220, 50), "Уровень 2 пройден!");
    }

    public virtual void DestroyNow()
    {
        Application.Quit();
    }

    public virtual void Main()
    {
    }
}
