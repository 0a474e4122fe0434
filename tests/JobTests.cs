/*
 * Drives the example game through the stub engine and checks it frame by frame. xUnit builds a new
 * instance for each test, so the constructor refills the scene table and reloads level1, and Load
 * clears the objects, pending Invokes and contacts the previous test left behind. Run holds the
 * same keys for a number of frames of 0.02 s each, so frame counts become seconds and distances in
 * the assertions.
 */
using UnityEngine;
using Xunit;

public class JobTests
{
    public JobTests()
    {
        Program.Build();
        Engine.Load("level1");
    }

    static GameObject Player => GameObject.Find("Player");

    static void Run(int frames, params string[] keys)
    {
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame(keys);
        }
    }

    [Fact]
    public void WalksTurnsAnimatesAndJumpsOnlyFromTheFloor()
    {
        var values = Player.GetComponent<Animator>().values;
        Run(10, "right");
        // Ten frames of 0.02 s reaching x = 2 is a speed of 10 units per second; the last argument
        // is the number of decimal places compared.
        Assert.Equal(2, Player.transform.position.x, 3);
        Run(1, "left", "Fire1");
        Assert.Equal(-1, Player.transform.localScale.x);
        Assert.Equal([1f, true], values.Values);
        Run(1, "Jump");
        Run(5);
        Run(1, "Jump");
        Assert.Equal(25, Player.GetComponent<Rigidbody2D>().velocity.y, 3);
    }

    [Fact]
    public void EnemyWalksAndTakesHitsThenWaits()
    {
        var enemy = GameObject.Find("enemy").GetComponent<Enemy>();
        Run(21, "q");
        // 30 − 21 × 0.02 × speed 1 = 29.58.
        Assert.Equal(29.58, enemy.transform.position.x, 3);
        Assert.Equal(1, enemy.health);
        Assert.NotNull(GameObject.Find("blood(Clone)"));
        Run(10, "q");
        Assert.Null(GameObject.Find("enemy"));
    }

    [Fact]
    public void CameraFollowsButNotBelowItsStart()
    {
        var camera = GameObject.Find("Main Camera").transform;
        Run(20, "right");
        Assert.InRange(camera.position.x, 1, 4);
        Player.transform.position = new Vector3(0, -5, 0);
        Run(5);
        Assert.Equal(0, camera.position.y);
    }

    [Fact]
    public void CutSceneLoadsLevel1KeepingTheMusic()
    {
        Engine.Load("intro");
        // 95 frames are 1.9 s, under the 2 s cutSceneLength; ten more make 2.1 s.
        Run(95);
        Assert.Equal("intro", Engine.scene);
        Run(10);
        Assert.Equal("level1", Engine.scene);
        Assert.NotNull(GameObject.Find("music"));
    }

    [Fact]
    public void DoorOnEThenFiveItemsAtSchoolLoadLevel3()
    {
        var player = Player;
        Run(1, "e");
        Run(48, "right");
        Assert.Equal("level1", Engine.scene);
        Run(1, "e");
        Assert.Equal("welding101", Engine.scene);
        Run(50, "right");
        Assert.Equal("level3", Engine.scene);
        Assert.Same(player, Player);
        Assert.True(player.GetComponent<playerMove>().hasGoneToSchool);
    }

    [Fact]
    public void FadeThenLevel3()
    {
        Engine.Load("fade");
        // 240 frames are 4.8 s; twenty more make 5.2 s.
        Run(240);
        Assert.Equal(true, GameObject.Find("black").GetComponent<Animator>().values["fade"]);
        Run(20);
        Assert.Equal("level3", Engine.scene);
    }

    [Fact]
    public void RabbitGoesOnlyAtScore5ThenEnd()
    {
        Engine.Load("level3");
        Run(125, "right");
        Assert.NotNull(GameObject.Find("rabbit"));
        Run(10, "left");
        Player.GetComponent<playerMove>().score = 5;
        Run(10, "right");
        Assert.Null(GameObject.Find("rabbit"));
        Run(25, "right");
        Assert.Equal("end", Engine.scene);
    }
}
