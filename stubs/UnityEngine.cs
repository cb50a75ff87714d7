// Stand-in for the Unity engine, which cannot be had here: only the members the game's scripts
// call, plus the host's part (lifecycle methods called by name, Engine.Step for one frame).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    /// <summary>
    /// Only null gives false here; Unity's operator also gives false for a destroyed object.
    /// </summary>
    public static implicit operator bool(Object o) => o != null;

    public static T FindObjectOfType<T>() =>
        GameObject.all.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
}

public class GameObject : Object
{
    internal static readonly List<GameObject> all = new List<GameObject>();
    internal readonly List<Component> components = new List<Component>();
    public bool activeSelf { get; private set; } = true;
    public Transform transform { get; }

    public GameObject()
    {
        all.Add(this);
        transform = AddComponent<Transform>();
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        if (activeSelf)
            c.Activate(true);
        return c;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SetActive(bool value)
    {
        if (value == activeSelf)
            return;
        activeSelf = value;
        foreach (var c in components.ToArray())
            c.Activate(value);
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    bool awoken;
    internal bool started;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    internal void Call(string method)
    {
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
    }

    internal void Activate(bool on)
    {
        if (on && !awoken)
        {
            awoken = true;
            Call("Awake");
        }
        Call(on ? "OnEnable" : "OnDisable");
    }
}

public class MonoBehaviour : Component
{
}

// One frame as Unity runs it, over the active objects.
public static class Engine
{
    public const float deltaTime = 0.02f;

    static void Each(Action<Component> action)
    {
        foreach (var g in GameObject.all.ToArray())
            foreach (var c in g.components.ToArray())
                if (g.activeSelf)
                    action(c);
    }

    public static void Step()
    {
        Each(c =>
        {
            if (!c.started)
                c.Call("Start");
            c.started = true;
        });
        Each(c => c.Call("FixedUpdate"));
        Each(c => (c as Rigidbody2D)?.Simulate());
        Each(c => c.Call("Update"));
        Each(c => (c as Animation)?.Advance());
    }
}

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) => (this.x, this.y) = (x, y);
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    public Vector3 normalized => magnitude > 0 ? this * (1 / magnitude) : this;
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
    /// <summary>
    /// Prints only x and y; Unity's Vector3 also prints z.
    /// </summary>
    public override string ToString() => $"({x:F2}, {y:F2})";
}

public class Transform : Component
{
    public Vector3 position;
    public Vector3 localScale = new Vector3(1, 1, 1);
}

public class TextMesh : Component
{
    public string text;
}

public class Texture2D : Object
{
    public int width, height;
}

public class Sprite : Object
{
    public Texture2D texture;
}

public class SpriteRenderer : Component
{
    public Sprite sprite;
}

public class CircleCollider2D : Component
{
    public float radius = 0.5f;
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
    public bool isKinematic;

    /// <summary>
    /// Mass is taken as 1 and the velocity changes at once; Unity divides by mass and applies the
    /// force at the next physics step.
    /// </summary>
    public void AddForce(Vector2 force)
    {
        if (!isKinematic)
            velocity = (Vector3)velocity + (Vector3)force * Engine.deltaTime;
    }

    internal void Simulate()
    {
        // No gravity, drag or collisions act here; a default Unity Rigidbody2D also falls under
        // gravity.
        if (!isKinematic)
            transform.position += (Vector3)velocity * Engine.deltaTime;
    }
}

public class AnimationState
{
    public float speed = 1, time, length = 1;
}

// Plays one clip, whose state is the only one it enumerates.
public class Animation : Component, IEnumerable
{
    public AnimationState state = new AnimationState();
    public bool isPlaying { get; private set; }

    public void Play()
    {
        state.time = 0;
        isPlaying = true;
    }

    internal void Advance()
    {
        state.time += state.speed * Engine.deltaTime;
        isPlaying &= state.time < state.length;
    }

    public IEnumerator GetEnumerator()
    {
        yield return state;
    }
}

public static class PlayerPrefs
{
    static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
    /// <summary>
    /// Values live only in memory for this run; Unity saves them between runs.
    /// </summary>
    public static int GetInt(string key) => ints.GetValueOrDefault(key);
    public static void SetInt(string key, int value) => ints[key] = value;
}

public enum SystemLanguage
{
    /// <summary>
    /// Unity's SystemLanguage has many more members, with other numbers.
    /// </summary>
    English, French, Russian, Spanish, Unknown
}

public static class Application
{
    // The UI culture's language, by its English name ("Russian (Russia)").
    public static SystemLanguage systemLanguage =>
        Enum.TryParse(CultureInfo.CurrentUICulture.EnglishName.Split(' ')[0], out SystemLanguage language)
            ? language : SystemLanguage.Unknown;
}
