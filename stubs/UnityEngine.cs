// A stand-in for the Unity engine: only what the scripts and example/Play.cs call.
using System.Reflection;

namespace UnityEngine;

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    /// <summary>
    /// Removes the object at once, while Unity's Destroy takes effect only after the current Update
    /// loop.
    /// </summary>
    public static void Destroy(GameObject obj) => GameObject.all.Remove(obj);
}

public class GameObject
{
    public static readonly List<GameObject> all = new();
    readonly List<Component> components = new();
    public string name, tag = "Untagged";
    public Transform transform;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        all.Add(this);
    }

    public static GameObject Find(string name) => all.Find(o => o.name == name);
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new() { gameObject = this };
        components.Add(component);
        return component;
    }

    public void SendMessage(string methodName, params object[] value)
    {
        foreach (var c in components)
            c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, value);
    }
}

public class Transform : Component
{
    public Transform parent;
    public Quaternion localRotation = Quaternion.AngleAxis(0, Vector3.up);
    /// <summary>
    /// Not tied to parent, unlike Unity's world position.
    /// </summary>
    public Vector3 position;
    public void Translate(float x, float y, float z) => position += localRotation * new Vector3(x, y, z);
}

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) => (this.x, this.y) = (x, y);
    public static Vector2 Scale(Vector2 a, Vector2 b) => new(a.x * b.x, a.y * b.y);
    public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 right => new(1, 0, 0);
    public static Vector3 up => new(0, 1, 0);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public struct Quaternion
{
    public float x, y, z, w;

    public static Quaternion AngleAxis(float degrees, Vector3 axis)
    {
        float half = degrees * MathF.PI / 360, sin = MathF.Sin(half);
        return new() { x = axis.x * sin, y = axis.y * sin, z = axis.z * sin, w = MathF.Cos(half) };
    }

    // v + w·t + u×t, where u is the vector part and t = 2·u×v
    public static Vector3 operator *(Quaternion q, Vector3 v)
    {
        float tx = 2 * (q.y * v.z - q.z * v.y), ty = 2 * (q.z * v.x - q.x * v.z), tz = 2 * (q.x * v.y - q.y * v.x);
        return new(v.x + q.w * tx + q.y * tz - q.z * ty, v.y + q.w * ty + q.z * tx - q.x * tz, v.z + q.w * tz + q.x * ty - q.y * tx);
    }

    public override string ToString() => $"({x:F3}, {y:F3}, {z:F3}, {w:F3})";
}

public static class Mathf
{
    public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
}

public enum KeyCode { Space }

// Set by example/Play.cs, which stands in for keyboard and mouse.
public static class Input
{
    public static readonly Dictionary<string, float> axes = new();
    public static KeyCode? keyDown;
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
    public static bool GetKeyDown(KeyCode key) => key == keyDown;
}

public static class Time
{
    /// <summary>
    /// Fixed, where Unity gives the real last frame time.
    /// </summary>
    public static float deltaTime => 0.02f;
}

public class Collision
{
    public GameObject gameObject;
}

// Records whether it is playing; there is no sound.
public class AudioSource : Component
{
    public bool isPlaying;
    public void Play() => isPlaying = true;
    public void Stop() => isPlaying = false;
}

public class Rigidbody : Component
{
    public bool freezeRotation;
}
