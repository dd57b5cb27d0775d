// A plain stand-in for Unity, not Unity: a player loop at 60 frames a second that prints what it shows.
using System;
using System.Collections.Generic;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine;

public class Object
{
    internal bool destroyed;

    public static implicit operator bool(Object o) => o != null && !o.destroyed;

    public static void DestroyObject(GameObject obj)
    {
        // Marks the object destroyed at once, unlike Unity, which defers destruction until after
        // the current Update loop.
        obj.destroyed = true;
        PlayerLoop.Print(obj.name + " destroyed");
        PlayerLoop.objects.Where(o => o.transform.parent == obj.transform).ToList().ForEach(DestroyObject);
    }
}

public class GameObject : Object
{
    public string name, tag;
    public bool activeSelf = true;
    public Transform transform;
    internal List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        this.transform = this.AddComponent<Transform>();
        PlayerLoop.objects.Add(this);
    }

    public void SetActive(bool value)
    {
        if (value != this.activeSelf)
        {
            PlayerLoop.Print(this.name + (value ? " on" : " off"));
        }
        this.activeSelf = value;
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        this.components.Add(component);
        return component;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => this.gameObject.transform;
    public string tag => this.gameObject.tag;
    public Collider collider => this.GetComponent<Collider>();
    public AudioSource audio => this.GetComponent<AudioSource>();

    public T GetComponent<T>() => this.gameObject.components.OfType<T>().FirstOrDefault();
}

public class MonoBehaviour : Component
{
    internal int frames;

    public void Invoke(string methodName, float time) => PlayerLoop.invokes.Add((Time.time + time, this, methodName));
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation = new(N.Quaternion.Identity);
    public Transform parent;

    public void LookAt(Transform target) => this.rotation = Quaternion.LookRotation(target.position - this.position);

    public void DetachChildren()
    {
        PlayerLoop.objects.Where(o => o.transform.parent == this).ToList().ForEach(o => o.transform.parent = null);
    }
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
}

public record struct Quaternion(N.Quaternion q)
{
    public static Quaternion LookRotation(Vector3 forward) => new(N.Quaternion.CreateFromRotationMatrix(
        N.Matrix4x4.CreateWorld(N.Vector3.Zero, -new N.Vector3(forward.x, forward.y, forward.z), N.Vector3.UnitY)));

    public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new(N.Quaternion.Slerp(a.q, b.q, t));

    public override string ToString() => $"({this.q.X:F2}, {this.q.Y:F2}, {this.q.Z:F2}, {this.q.W:F2})";
}

public class Rigidbody : Component
{
    public bool freezeRotation;
}

public class Collider : Component
{
}

public class AudioClip : Object
{
}

public class AudioSource : Component
{
    public void Play() => PlayerLoop.Print(this.gameObject.name + " plays");
}

public record struct Rect(float x, float y, float width, float height);

public static class GUI
{
    internal static string shown;

    public static void Box(Rect position, string text)
    {
        string box = $"box {position} {text}";
        if (box != shown)
        {
            PlayerLoop.Print(shown = box);
        }
    }
}

public static class Screen
{
    public const int width = 1024, height = 768;
}

public static class Time
{
    public static float time;
    /// <summary>
    /// Fixed at one sixtieth, unlike Unity, where deltaTime varies from frame to frame.
    /// </summary>
    public const float deltaTime = 1f / 60;
}

public static class Application
{
    public static void Quit()
    {
        PlayerLoop.Print("quit");
        PlayerLoop.quit = true;
    }
}

public class AddComponentMenu : Attribute
{
    public AddComponentMenu(string menuName)
    {
    }
}

public static class PlayerLoop
{
    internal static List<GameObject> objects = new();
    internal static List<(float at, MonoBehaviour behaviour, string name)> invokes = new();
    static string[] messages = { "Awake", "Main", "Start", "Update", "LateUpdate", "OnGUI" };
    static int frame;
    internal static bool quit;

    public static void New()
    {
        objects.Clear();
        invokes.Clear();
        frame = 0;
        quit = false;
    }

    public static void Play(float until)
    {
        while (!quit && frame / 60f <= until)
        {
            Time.time = frame++ / 60f;
            var live = objects.Where(o => o.activeSelf && !o.destroyed).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            for (int i = 0; i < messages.Length; i++)
            {
                foreach (MonoBehaviour b in live.Where(b => i > 2 || b.frames == 0))
                {
                    // GetMethod(name) finds only public methods, so unlike Unity, which also calls
                    // private message methods, a private Update is never called here; Awake and
                    // Start also run in an object's first played frame, whereas Unity calls Awake
                    // when the component is added.
                    b.GetType().GetMethod(messages[i])?.Invoke(b, null);
                }
            }
            live.ForEach(b => b.frames++);
            foreach (var due in invokes.Where(v => v.at <= Time.time).ToList())
            {
                invokes.Remove(due);
                due.behaviour.GetType().GetMethod(due.name).Invoke(due.behaviour, null);
            }
        }
    }

    internal static void Print(string what) => Console.WriteLine($"{Time.time:F2}s {what}");
}
