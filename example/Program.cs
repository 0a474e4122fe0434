// Does the engine's part: builds the scenes and runs a frame for each line of keys read.
using UnityEngine;

// Build fills Engine.scenes, which Load indexes by name, so it must run first.
Program.Build();
Engine.Load(args.FirstOrDefault() ?? "intro");
// ReadLine gives null at end of input, ending the loop; each line read is one frame.
while (Console.ReadLine() is string line)
{
    // Space-separated words are the keys held this frame, so "right Jump" holds both.
    Engine.Frame(line.Split(' '));
    var p = GameObject.Find("Player");
    // Player details print only while an active Player exists.
    Console.WriteLine(Engine.scene + ": " + string.Join(", ", Engine.active.Select(o => o.name + " " + Show(o.transform.position))) + (p == null ? "" :
        $"; score {p.GetComponent<playerMove>().score}, velocity {Show(p.GetComponent<Rigidbody2D>().velocity)}, scale {p.transform.localScale.x}, {string.Join(" ", p.GetComponent<Animator>().values)}"));
}

// At most two decimals, trailing zeros dropped: (1.234, 0) prints as (1.23, 0).
static string Show(Vector2 v) => $"({v.x:0.##}, {v.y:0.##})";

public partial class Program
{
    /// <summary>
    /// A null trigger adds no collider; false adds a solid one, true a trigger.
    /// </summary>
    static GameObject Make(string name, Vector3 position, string tag = "Untagged", bool? trigger = null)
    {
        // Sets position on the Transform the GameObject already made.
        var o = new GameObject(name) { tag = tag, transform = { position = position } };
        if (trigger != null)
        {
            o.AddComponent<Collider2D>().isTrigger = trigger.Value;
        }
        return o;
    }

    // camera, floor, and a player unless one is kept
    static void Level()
    {
        Make("Main Camera", new(0, 0, -10)).AddComponent<CameraFollow2dPlatformer>().cameraFlowVal = 5;
        Make("floor", new(0, -1, 0), "floor", false).GetComponent<Collider2D>().size = new(200, 1);
        // Open runs after unkept objects are dropped, so Find can only see a kept Player.
        if (GameObject.Find("Player") == null)
        {
            var player = Make("Player", new(), "Player", false);
            player.AddComponent<Rigidbody2D>();
            player.AddComponent<Animator>();
            player.AddComponent<playerMove>();
            player.AddComponent<playerAnimationController>().maxSpeed = 10;
            // enemyIdentifier 1 << 8 is a layer mask of bit 8 alone, matching the enemy's layer 8
            // in level1.
            var combat = player.AddComponent<playerCombat>();
            (combat.attackPos, combat.damage, combat.timeToAttack, combat.enemyIdentifier) = (player.transform, 1, 0.5f, 1 << 8);
        }
    }

    public static void Build() => Engine.scenes = new()
    {
        ["intro"] = () =>
        {
            Make("music", new());
            var cutScene = Make("cut scene", new()).AddComponent<CutSceneController>();
            (cutScene.sceneToLoad, cutScene.cutSceneLength) = ("level1", 2);
        },
        ["level1"] = () =>
        {
            Level();
            var enemy = Make("enemy", new(30, 0, 0), trigger: false);
            enemy.layer = 8;
            var e = enemy.AddComponent<Enemy>();
            (e.health, e.speed, e.bloodEffect) = (2, 1, Make("blood", new()));
            // While inactive, the blood template is skipped by Find and by every frame step.
            e.bloodEffect.SetActive(false);
            Make("door", new(10, 0, 0), "door", true).AddComponent<Door>().levelToLoad = "welding101";
        },
        ["welding101"] = () =>
        {
            Level();
            // Five items, at x = 12, 14, 16, 18 and 20.
            for (int x = 12; x <= 20; x += 2)
            {
                Make("item", new(x, 0, 0), "item", true);
            }
        },
        ["level3"] = () =>
        {
            Level();
            Make("rabbit", new(25, 0, 0), trigger: false).AddComponent<rabbit>();
            Make("end", new(30, 0, 0), "end", true);
        },
        ["end"] = () => { },
        ["fade"] = () =>
        {
            var black = Make("black", new());
            // The fade script gets the Animator on its own object.
            black.AddComponent<fadeT>().anim = black.AddComponent<Animator>();
        },
    };
}
