// A stand-in for the Unity engine.
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;

    /// <summary>
    /// This takes effect at once and removes only GameObjects, leaving a Component passed in alone;
    /// Unity defers destruction to the end of the frame and also destroys components.
    /// </summary>
    public static void Destroy(Object obj) => Engine.objects.Remove(obj as GameObject);
    public static void DontDestroyOnLoad(Object target) => ((target as Component)?.gameObject ?? (GameObject)target).kept = true;
    /// <summary>
    /// The clone gets only the name and position, with no components or tag, and rotation is
    /// ignored, unlike Unity, which copies the whole object.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => new(original.name + "(Clone)") { transform = { position = position } };
}

public class GameObject : Object
{
    public Transform transform = new();
    public string tag = "Untagged";
    public int layer;
    public bool activeSelf = true;
    internal bool kept;
    internal List<Component> components = [];

    public GameObject(string name)
    {
        this.name = name;
        Engine.objects.Add(this);
    }

    public static GameObject Find(string name) => Engine.active.FirstOrDefault(o => o.name == name);
    public void SetActive(bool value) => activeSelf = value;
    public bool CompareTag(string tag) => this.tag == tag;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public bool CompareTag(string tag) => gameObject.CompareTag(tag);
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    public void Invoke(string methodName, float time) => Engine.invokes.Add((Engine.time + time, () => Send(methodName)));
    public static void print(object message) => Console.WriteLine(message);

    // found by name, as Unity does
    internal void Send(string method, params object[] args) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class Transform
{
    public Vector3 position, localScale = new(1, 1, 1);
    public void Translate(Vector3 translation) => position += translation;
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
    public void AddForce(Vector2 force) => velocity = (Vector3)velocity + force * Time.deltaTime;
}

public class Animator : Component
{
    public Dictionary<string, object> values = [];
    public void SetFloat(string name, float value) => values[name] = value;
    public void SetBool(string name, bool value) => values[name] = value;
}

// a box centred on its transform
public class Collider2D : Component
{
    public bool isTrigger;
    public Vector2 size = new(1, 1);

    internal float Distance(Vector2 point, Vector2 pad)
    {
        float dx = Math.Max(Math.Abs(point.x - transform.position.x) - (size.x + pad.x) / 2, 0);
        float dy = Math.Max(Math.Abs(point.y - transform.position.y) - (size.y + pad.y) / 2, 0);
        return float.Hypot(dx, dy);
    }
}

public record Collision2D(GameObject gameObject);

public record struct Vector2(float x, float y)
{
    public static Vector2 up = new(0, 1), left = new(-1, 0);
    public static Vector2 operator *(Vector2 v, float f) => new(v.x * f, v.y * f);
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
}

public struct Quaternion
{
    public static Quaternion identity;
}

public record struct LayerMask(int value)
{
    public static implicit operator int(LayerMask mask) => mask.value;
    public static implicit operator LayerMask(int value) => new(value);
}

public enum KeyCode { Q }

public static class Mathf
{
    public static float Abs(float f) => Math.Abs(f);
}

public static class Time
{
    public static float deltaTime = 0.02f;
}

public static class Input
{
    internal static string[] held = [], before = [];

    /// <summary>
    /// This gives -1, 0 or 1 at once from the held keys, whatever the axis name; Unity reads the
    /// named axis and smooths keyboard input over several frames.
    /// </summary>
    public static float GetAxis(string axisName) => (GetButton("right") ? 1 : 0) - (GetButton("left") ? 1 : 0);
    public static bool GetButton(string name) => held.Contains(name);
    public static bool GetButtonDown(string name) => GetButton(name) && !before.Contains(name);
    public static bool GetKey(string name) => GetButton(name);
    public static bool GetKey(KeyCode key) => GetKey(key.ToString().ToLower());
}

public static class Physics2D
{
    public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask) =>
        Engine.Components<Collider2D>().Where(c => (layerMask >> c.gameObject.layer & 1) == 1 && c.Distance(point, new()) <= radius).ToArray();
}
