// A stand-in for the Unity engine: the host, which loads scenes and runs frames.
namespace UnityEngine;

public static class Engine
{
    // what the scene files would hold: a builder by scene name
    public static Dictionary<string, Action> scenes = [];
    public static List<GameObject> objects = [];
    public static string scene;
    internal static string pending;
    internal static float time;
    internal static List<(float due, Action run)> invokes = [];
    static HashSet<(Collider2D a, Collider2D b)> contacts = [];
    static HashSet<MonoBehaviour> started = [];

    public static List<GameObject> active => objects.FindAll(o => o.activeSelf);
    internal static List<T> Components<T>() => active.SelectMany(o => o.components.OfType<T>()).ToList();

    public static void Load(string name)
    {
        objects.Clear();
        invokes.Clear();
        contacts.Clear();
        Open(name);
    }

    static void Open(string name)
    {
        scene = name;
        pending = null;
        scenes[name]();
    }

    public static void Frame(params string[] held)
    {
        (Input.before, Input.held) = (Input.held, held);
        Components<MonoBehaviour>().Where(started.Add).ToList().ForEach(b => b.Send("Start"));
        // FixedUpdate is sent exactly once per frame, ahead of movement and contacts, unlike
        // Unity, which runs it on its own fixed timestep zero or more times a frame.
        Components<MonoBehaviour>().ForEach(b => b.Send("FixedUpdate"));
        Components<Rigidbody2D>().ForEach(body => body.transform.position += body.velocity * Time.deltaTime);
        var c = Components<Collider2D>();
        var now = c.SelectMany((a, i) => c.Skip(i + 1).Where(b => a.Distance(b.transform.position, b.size) <= 0).Select(b => (a, b))).ToHashSet();
        contacts.Except(now).Where(p => c.Contains(p.a) && c.Contains(p.b)).ToList().ForEach(pair => Contact(pair, "Exit"));
        now.ToList().ForEach(pair => Contact(pair, contacts.Contains(pair) ? "Stay" : "Enter"));
        contacts = now;
        Components<MonoBehaviour>().ForEach(b => b.Send("Update"));
        time += Time.deltaTime;
        var due = invokes.FindAll(i => i.due <= time);
        invokes.RemoveAll(due.Contains);
        due.ForEach(i => i.run());
        if (pending != null)
        {
            objects.RemoveAll(o => !o.kept);
            Open(pending);
        }
    }

    static void Contact((Collider2D a, Collider2D b) pair, string phase)
    {
        bool trigger = pair.a.isTrigger || pair.b.isTrigger;
        foreach (var (to, other) in new[] { pair, (pair.b, pair.a) })
        {
            to.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(b => b.Send((trigger ? "OnTrigger" : "OnCollision") + phase + "2D", trigger ? other : new Collision2D(other.gameObject)));
        }
    }
}
