// A stand-in for the Unity engine: the host's side, which builds scenes from code and runs their frames.
namespace UnityEngine;

public static class Engine
{
    // what the scene files would hold: a builder by scene name
    public static Dictionary<string, Action> scenes = [];
    public static List<GameObject> objects = [];
    public static string scene;
    internal static string pending;
    internal static double time;
    internal static List<(double due, MonoBehaviour behaviour, string method)> invokes = [];
    static HashSet<(Collider2D a, Collider2D b)> contacts = [];

    public static List<GameObject> active => objects.Where(o => o.activeSelf).ToList();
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
        foreach (var behaviour in Components<MonoBehaviour>().Where(b => !b.started))
        {
            behaviour.started = true;
            behaviour.Send("Start");
        }
        Components<MonoBehaviour>().ForEach(b => b.Send("FixedUpdate"));
        // no gravity and no collision response
        Components<Rigidbody2D>().ForEach(body => body.transform.position += body.velocity * Time.deltaTime);
        var c = Components<Collider2D>();
        var now = c.SelectMany((a, i) => c.Skip(i + 1).Where(b => a.Distance(b.transform.position, b.size) <= 0).Select(b => (a, b))).ToHashSet();
        foreach (var pair in contacts.Except(now))
        {
            Contact(pair, "Exit");
        }
        foreach (var pair in now)
        {
            Contact(pair, contacts.Contains(pair) ? "Stay" : "Enter");
        }
        contacts = now;
        Components<MonoBehaviour>().ForEach(b => b.Send("Update"));
        time += Time.deltaTime;
        foreach (var due in invokes.Where(i => i.due <= time).ToList())
        {
            invokes.Remove(due);
            due.behaviour.Send(due.method);
        }
        if (pending != null)
        {
            objects.RemoveAll(o => !o.kept);
            Open(pending);
        }
    }

    // a trigger on either side: OnTrigger...2D(the other collider), else OnCollision...2D(Collision2D)
    static void Contact((Collider2D a, Collider2D b) pair, string phase)
    {
        bool trigger = pair.a.isTrigger || pair.b.isTrigger;
        foreach (var (to, other) in new[] { pair, (pair.b, pair.a) })
        {
            foreach (var behaviour in to.gameObject.components.OfType<MonoBehaviour>())
            {
                behaviour.Send((trigger ? "OnTrigger" : "OnCollision") + phase + "2D", trigger ? other : new Collision2D(other.gameObject));
            }
        }
    }
}
