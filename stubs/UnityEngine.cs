// Stand-in for the Unity engine: only what src/, the example and the tests call. Engine, its own part, loads a
// scene and runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class MonoBehaviour
{
    public void StartCoroutine(IEnumerator routine)
    {
        Engine.Run(routine);
    }
}

public class GameObject
{
    internal readonly List<object> components = new List<object>();
    public readonly Transform transform = new Transform();
    public bool activeSelf = true;
    readonly string name;

    public GameObject(string name)
    {
        this.name = name;
        transform.gameObject = this;
        Engine.objects.Add(this);
    }

    public static GameObject Find(string name)
    {
        return Engine.objects.Find(o => o.activeSelf && o.name == name);
    }

    public void SetActive(bool value)
    {
        activeSelf = value;
    }

    public T AddComponent<T>() where T : new()
    {
        T component = new T();
        components.Add(component);
        Engine.Call(component, "Awake");
        return component;
    }

    public T GetComponent<T>()
    {
        return components.OfType<T>().FirstOrDefault();
    }
}

public class Transform
{
    public GameObject gameObject;
    readonly List<Transform> children = new List<Transform>();

    public Transform GetChild(int index)
    {
        return children[index];
    }

    /// <summary>
    /// Unlike Unity, this only appends to the new parent's list: the old parent keeps the child and
    /// no parent is recorded, so GetChild indices follow call order.
    /// </summary>
    public void SetParent(Transform parent)
    {
        parent.children.Add(this);
    }
}

public struct AnimatorStateInfo
{
    public float normalizedTime;
}

public class Animator
{
    public float length = 1f;
    public string state;
    float entered = Time.time;

    public void Play(string stateName)
    {
        state = stateName;
        entered = Time.time;
    }

    /// <summary>
    /// The layer is ignored here, unlike Unity, and normalizedTime is scaled time since the last
    /// Play over length, whatever the state.
    /// </summary>
    public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer)
    {
        return new AnimatorStateInfo { normalizedTime = (Time.time - entered) / length };
    }
}

public static class Time
{
    public static float time;
    public static float timeScale;
}

public static class Debug
{
    public static void Log(object message)
    {
        Console.WriteLine(message);
    }
}

public class WaitForSeconds
{
    internal readonly float seconds;

    public WaitForSeconds(float seconds)
    {
        this.seconds = seconds;
    }
}

public static class Engine
{
    internal static readonly List<GameObject> objects = new List<GameObject>();
    static readonly List<(IEnumerator, float)> routines = new List<(IEnumerator, float)>();
    static readonly HashSet<object> started = new HashSet<object>();

    public static void Load(Action buildScene)
    {
        foreach (object component in objects.SelectMany(o => o.components))
            Call(component, "OnDestroy");
        objects.Clear();
        routines.Clear();
        started.Clear();
        Time.time = 0f;
        Time.timeScale = 1f;
        buildScene();
    }

    public static void Frame(float seconds)
    {
        Time.time += seconds * Time.timeScale;
        var due = routines.Where(r => r.Item2 <= Time.time).ToList();
        var live = objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        foreach (var behaviour in live.Where(started.Add))
            Call(behaviour, "Start");
        foreach (var behaviour in live)
            Call(behaviour, "Update");
        foreach (var routine in due)
        {
            routines.Remove(routine);
            Run(routine.Item1);
        }
    }

    internal static void Run(IEnumerator routine)
    {
        if (routine.MoveNext())
            routines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f)));
    }

    internal static void Call(object component, string method)
    {
        component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
    }
}
