// Plain stand-in of the Unity engine, only what src/ and example/ call.
namespace UnityEngine;

public class Object
{
    public static List<GameObject> scene = new();

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var clone = new GameObject { transform = { position = position, rotation = rotation } };
        clone.components.AddRange(original.components.Select(c => (Component)c.MemberwiseClone()));
        clone.components.ForEach(c => c.gameObject = clone);
        scene.Add(clone);
        return clone;
    }

    /// <summary>
    /// Removes the object at once, unlike Unity, which destroys it only after the current Update
    /// loop.
    /// </summary>
    public static void Destroy(GameObject obj) => scene.Remove(obj);
}

public class GameObject : Object
{
    public string tag;
    public bool activeSelf = true;
    public Transform transform = new();
    public List<Component> components = new();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SetActive(bool value) => activeSelf = value;
    public static GameObject FindGameObjectWithTag(string tag) => scene.Find(o => o.tag == tag);
}

public class Component : Object
{
    public GameObject gameObject;

    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation;

    public void Translate(float x, float y, float z) => position += new Vector3(x, y, z);
    /// <summary>
    /// Adds raw degrees with no wrapping, so a z of -90 stays -90, unlike Unity, whose eulerAngles
    /// reads back between 0 and 360, as 270.
    /// </summary>
    public void Rotate(float x, float y, float z) => rotation.eulerAngles += new Vector3(x, y, z);
}

public enum KeyCode
{
    W, A, S, D, Space, P, E
}

public static class Input
{
    public static HashSet<KeyCode> held = new(), heldBefore = new();

    public static bool GetKey(KeyCode key) => held.Contains(key);
    public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !heldBefore.Contains(key);
}

public static class Time
{
    public static float deltaTime;
}

public class Animator : Component
{
    public float speed = 1;
    Dictionary<string, int> integers = new();

    public void SetInteger(string name, int value) => integers[name] = value;
    public int GetInteger(string name) => integers.GetValueOrDefault(name);
}

public class Rigidbody2D : Component
{
    public Vector2 totalForce;

    public void AddForce(Vector2 force) => totalForce += force;
}

public record struct Vector2(float x, float y)
{
    public static Vector2 up => new(0, 1);
    public static Vector2 right => new(1, 0);
    public static Vector2 operator *(Vector2 v, float d) => new(v.x * d, v.y * d);
    public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}

// Degrees about each axis.
public record struct Quaternion(Vector3 eulerAngles);
