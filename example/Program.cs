// The start: builds the scenes in code and plays them.
using System;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        // Exactly one argument "end" builds only the end screen; with float.MaxValue as the bound,
        // the loop ends only once Application.Quit sets PlayerLoop.quit.
        if (args is ["end"])
        {
            new GameObject("Screen").AddComponent<TimeENDgood>();
            PlayerLoop.Play(float.MaxValue);
            return;
        }
        GameObject player = new GameObject("Player") { tag = "Respawn" };
        Collider body = player.AddComponent<Collider>();
        LookX camera = Camera();
        camera.target = player.transform;
        TimeSoundZONA zone = Zone();
        Sound("Voice").AddComponent<TimeSound>().Muzon2 = zone.Muzon2;
        Shot(true);
        new GameObject("Quit").AddComponent<TimedQuit>();
        // Plays frames 0 to 120 (up to 2.00 s); the player loop sends no trigger messages, so
        // entry is raised by calling OnTriggerEnter directly.
        PlayerLoop.Play(2);
        player.transform.position = new Vector3(0, 0, 20);
        zone.OnTriggerEnter(body);
        // The frame count is kept, so this resumes at frame 121, not 0.
        PlayerLoop.Play(float.MaxValue);
        Console.WriteLine("camera rotation " + camera.transform.rotation);
    }

    public static LookX Camera()
    {
        GameObject camera = new GameObject("Camera");
        camera.transform.position = new Vector3(10, 5, 0);
        camera.AddComponent<Rigidbody>();
        return camera.AddComponent<LookX>();
    }

    public static TimeSoundZONA Zone()
    {
        TimeSoundZONA zone = new GameObject("BossZone").AddComponent<TimeSoundZONA>();
        zone.Muzon1 = Sound("Muzon1");
        zone.Muzon2 = Sound("Muzon2");
        zone.Muzon3 = Sound("Muzon3");
        // Inactive bosses are skipped by the loop, and a later SetActive(true) prints them as
        // turned on.
        zone.Boss1 = new GameObject("Boss1") { activeSelf = false };
        zone.Boss2 = new GameObject("Boss2") { activeSelf = false };
        zone.Boss3 = new GameObject("Boss3") { activeSelf = false };
        return zone;
    }

    public static void Shot(bool detachChildren)
    {
        GameObject shot = new GameObject("ShotSPAS");
        shot.AddComponent<TimedObjectDestructorSPAS>().detachChildren = detachChildren;
        // Parented so the stub's DestroyObject, which also destroys children, reaches the shell
        // unless it was detached first.
        new GameObject("Shell").transform.parent = shot.transform;
    }

    public static GameObject Sound(string name)
    {
        GameObject sound = new GameObject(name);
        sound.AddComponent<AudioSource>();
        return sound;
    }
}
