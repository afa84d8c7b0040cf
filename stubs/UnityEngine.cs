// Stand-in for Unity, with a frame loop for its player.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 up => new(0, 1, 0);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
}

public class Transform
{
    public Vector3 position;
}

public class GameObject
{
    public string name, tag;
    public bool activeSelf = true;
    public Transform transform = new();
    List<Component> components = new();
    public GameObject(string name = null) => this.name = name;
    public void SetActive(bool value) => activeSelf = value;
    public bool CompareTag(string value) => tag == value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components.Last();
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Collider : Component
{
}

public class Collision : Collider
{
}

public enum ForceMode
{
    Impulse
}

public class Rigidbody : Component
{
    public Vector3 velocity;
    /// <summary>
    /// The mode argument is ignored and the force goes straight into velocity; Unity's Impulse
    /// divides the force by the body's mass.
    /// </summary>
    public void AddForce(Vector3 force, ForceMode mode) => velocity += force;
}

public enum KeyCode
{
    Space,
    A,
    D
}

public static class Input
{
    public static List<KeyCode> keys = new();
    public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
}

public static class Time
{
    public static float deltaTime;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public class WaitForSeconds
{
    public float seconds;
    public WaitForSeconds(float seconds) => this.seconds = seconds;
}

public class MonoBehaviour : Component
{
    public bool enabled = true;
    List<IEnumerator> routines = new();
    static HashSet<MonoBehaviour> started = new();
    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            routines.Add(routine);
        }
    }

    public static void Frame(float deltaTime, params MonoBehaviour[] behaviours)
    {
        Time.deltaTime = deltaTime;
        foreach (var behaviour in behaviours.Where(b => b.enabled && b.gameObject.activeSelf))
        {
            if (started.Add(behaviour))
            {
                behaviour.Call("Start");
            }
            behaviour.Call("Update");
        }
        foreach (var behaviour in behaviours)
        {
            behaviour.routines.RemoveAll(routine => (((WaitForSeconds)routine.Current).seconds -= deltaTime) < 0 && !routine.MoveNext());
        }
        Input.keys.Clear();
    }

    /// <summary>
    /// Only non-public Start and Update are found, and a missing one throws here; Unity calls them
    /// whatever their access and skips those not defined.
    /// </summary>
    void Call(string method) => GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
}
