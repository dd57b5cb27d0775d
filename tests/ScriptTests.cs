/*
 * Builds scenes, mostly with Program's helpers, plays the stub loop and checks the time-stamped
 * lines it prints or the camera's rotation. xUnit makes a new instance per test, so the
 * constructor clears the loop's static state with PlayerLoop.New and sends console output to a
 * fresh StringWriter.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ScriptTests
{
    readonly StringWriter log = new();

    public ScriptTests()
    {
        PlayerLoop.New();
        Console.SetOut(this.log);
    }

    /// <summary>
    /// Returns the camera's rotation when a live camera is given, else the whole log so far;
    /// Object's implicit bool makes a null camera false.
    /// </summary>
    string Play(float until, LookX camera = null)
    {
        PlayerLoop.Play(until);
        return camera ? camera.transform.rotation.ToString() : this.log.ToString();
    }

    [Fact]
    public void TimedQuitUnparentsTheChildrenAndQuitsAt9s()
    {
        GameObject quit = new GameObject("Quit");
        quit.AddComponent<TimedQuit>().detachChildren = true;
        Transform child = new GameObject("Child").transform;
        child.parent = quit.transform;
        Assert.Equal("9.00s quit\n", this.Play(100));
        Assert.Null(child.parent);
    }

    [Fact]
    public void TimeENDgoodShowsTheBoxAndQuitsAt10s()
    {
        Program.Main(new[] { "end" });
        Assert.Equal("0.00s box Rect { x = 487, y = 359, width = 220, height = 50 } Уровень 2 пройден!\n10.00s quit\n", this.log.ToString());
    }

    [Fact]
    public void TimeSoundTurnsMuzon2OffAndPlaysAt7s()
    {
        Program.Sound("Voice").AddComponent<TimeSound>().Muzon2 = new GameObject("Muzon2");
        Assert.Equal("0.00s Muzon2 off\n7.00s Voice plays\n", this.Play(7));
    }

    [Fact]
    public void TimeSoundZONAStartsTheBossFightForThePlayerOnly()
    {
        TimeSoundZONA zone = Program.Zone();
        this.Play(0);
        zone.OnTriggerEnter(new GameObject("Rock").AddComponent<Collider>());
        this.Play(1);
        // Called between plays, so the lines it prints carry the last frame's time, 1.00 s, as the
        // expected log shows.
        zone.OnTriggerEnter(new GameObject("Player") { tag = "Respawn" }.AddComponent<Collider>());
        Assert.Equal("0.00s Muzon2 off\n0.00s Muzon3 off\n1.00s Muzon1 off\n1.00s Muzon2 on\n1.00s Boss1 on\n1.00s Boss2 on\n"
            + "1.00s Boss3 on\n5.38s Muzon2 off\n5.38s Muzon3 on\n", this.Play(10));
    }

    [Fact]
    public void TimedObjectDestructorSPASDestroysItsObjectAt1s()
    {
        Program.Shot(true);
        Program.Shot(false);
        Assert.Equal("1.00s ShotSPAS destroyed\n1.00s ShotSPAS destroyed\n1.00s Shell destroyed\n", this.Play(10));
    }

    [Fact]
    public void LookXFreezesItsRigidbodyAndTurnsToItsTarget()
    {
        LookX look = Program.Camera();
        Assert.Equal("(0.00, 0.00, 0.00, 1.00)", this.Play(0, look));
        Assert.True(look.GetComponent<Rigidbody>().freezeRotation);
        look.target = new GameObject("Target").transform;
        look.target.position = new Vector3(15, 5, 0);
        // Play(0) ran frame 0, so a bound of 1/60 s plays just frame 1, a single step toward the
        // target.
        Assert.Equal("(0.00, 0.01, 0.00, 1.00)", this.Play(1 / 60f, look));
        Assert.Equal("(0.00, 0.71, 0.00, 0.71)", this.Play(10, look));
        look.target.position = new Vector3(10, 5, 5);
        look.smooth = false;
        // Play(10) left the count at frame 601; 10.02 s admits only frame 601 (10.017 s), so this
        // checks one frame without smoothing.
        Assert.Equal("(0.00, 0.00, 0.00, 1.00)", this.Play(10.02f, look));
    }
}
