// A plain stand-in for the part of Unity's API that src/Scripts calls; example/ plays the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using static System.Reflection.BindingFlags;

namespace UnityEngine;

public struct Vector2(float x, float y)
{
    public float x = x, y = y;
    public static Vector2 up => new(0, 1);
    public static Vector2 right => new(1, 0);
    /// <summary>
    /// A zero vector gives NaN here, unlike Unity, which returns the zero vector.
    /// </summary>
    public Vector2 normalized => this * (1 / MathF.Sqrt(x * x + y * y));
    public static Vector2 operator *(Vector2 v, float f) => new(v.x * f, v.y * f);
    public override string ToString() => $"({x:0.##}, {y:0.##})";
}

public struct Bounds { public Vector2 size; }
public class Transform { public Vector2 position; }
public class Rigidbody2D { public Vector2 velocity; }
public class Collider2D { public Bounds bounds; }

public class Collision2D
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public Collider2D collider => gameObject.GetComponent<Collider2D>();
}

public class GameObject
{
    public static List<GameObject> scene = new();
    public string name, tag;
    public Transform transform = new();
    List<object> components = new();
    public GameObject(string name) { this.name = name; scene.Add(this); }
    public T GetComponent<T>() => (T)components.Find(component => component is T);

    public T AddComponent<T>() where T : new()
    {
        var component = new T();
        if (component is MonoBehaviour behaviour) behaviour.gameObject = this;
        components.Add(component);
        return component;
    }

    /// <summary>
    /// Only non-public methods are called and a missing receiver is ignored, unlike Unity, which
    /// also calls public ones and logs an error.
    /// </summary>
    public void SendMessage(string methodName, params object[] value)
    {
        foreach (var component in components)
            component.GetType().GetMethod(methodName, Instance | NonPublic)?.Invoke(component, value);
    }
}

public class MonoBehaviour
{
    public static List<IEnumerator> routines = new();
    public GameObject gameObject { get; set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    /// <summary>
    /// Removal is immediate, unlike Unity, which destroys after the frame.
    /// </summary>
    public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);

    public void StartCoroutine(string methodName)
    {
        var routine = (IEnumerator)GetType().GetMethod(methodName, Instance | NonPublic).Invoke(this, null);
        routine.MoveNext();
        routines.Add(routine);
    }

    // Resumes each coroutine whose wait is over.
    public static void RunCoroutines(float deltaTime)
    {
        foreach (var routine in routines)
            if (!(routine.Current is WaitForSeconds wait && (wait.seconds -= deltaTime) > 0)) routine.MoveNext();
    }
}

public class WaitForSeconds(float seconds) { public float seconds = seconds; }
public static class Input { public static float axis; public static float GetAxisRaw(string axisName) => axis; }
public static class Application { public static bool hasQuit; public static void Quit() => hasQuit = true; }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
