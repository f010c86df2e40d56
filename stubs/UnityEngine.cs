// A plain stand-in for the Unity engine: what the scripts call, and Engine.Frame to play a scene.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
    internal static List<GameObject> objects = new();
    internal static List<(Action call, float due)> invokes = new();

    public static void Clear() { objects.Clear(); invokes.Clear(); }

    public static void Frame(float seconds)
    {
        Time.time += Time.deltaTime = seconds * Time.timeScale;
        // Only each object's own activeSelf is checked, unlike Unity, which also skips objects
        // under an inactive parent.
        foreach (var behaviour in objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
        {
            if (!behaviour.started)
                behaviour.Call("Start");
            behaviour.started = true;
            behaviour.Call("Update");
        }
        foreach (var invoke in invokes.FindAll(i => i.due <= Time.time))
        {
            invokes.Remove(invoke);
            invoke.call();
        }
    }
}

public record struct Vector3(float x, float y, float z);

public static class Time
{
    public static float deltaTime, time, timeScale = 1;
}

public static class PlayerPrefs
{
    /// <summary>
    /// Values live only in memory, unlike Unity, which keeps them between runs.
    /// </summary>
    static Dictionary<string, int> ints = new();

    public static int GetInt(string key, int defaultValue = 0) => ints.GetValueOrDefault(key, defaultValue);
    public static void SetInt(string key, int value) => ints[key] = value;
}

// With no scene files, a load records the level asked for.
public static class Application
{
    public static int loadedLevel;
    public static string loadedLevelName;

    public static void LoadLevel(int index) => LoadLevel("" + index);
    public static void LoadLevel(string name) => Console.WriteLine("Loading level " + (loadedLevelName = name));
}

public class GameObject
{
    public string name, tag = "Untagged";
    public bool activeSelf = true;
    public Transform transform;
    internal List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        Engine.objects.Add(this);
    }

    public static GameObject Find(string name) => Engine.objects.Find(o => o.activeSelf && o.name == name);
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T GetComponentInChildren<T>() => GetComponent<T>() ?? Engine.objects
        .Where(o => o.transform.parent == transform).Select(o => o.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components.Last();
    }

    public void SendMessage(string methodName, object value)
    {
        if (activeSelf)
            components.ForEach(c => c.Call(methodName, value));
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();

    /// <summary>
    /// Only non-public instance methods are found, unlike Unity, which calls Start, Update and
    /// message handlers whatever their access; a method not found is skipped without error.
    /// </summary>
    internal void Call(string methodName, params object[] args) =>
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class Transform : Component
{
    public Transform parent;
    public Vector3 position, eulerAngles;

    public void Rotate(float x, float y, float z) => eulerAngles = new Vector3(eulerAngles.x + x, eulerAngles.y + y, eulerAngles.z + z);
    public void Rotate(Vector3 eulers) => Rotate(eulers.x, eulers.y, eulers.z);

    // Turns about Y to face the target.
    public void LookAt(Transform target) => eulerAngles = new Vector3(0,
        MathF.Atan2(target.position.x - position.x, target.position.z - position.z) * 180 / MathF.PI, 0);
}

public class Collider : Component { }

public class WheelCollider : Collider { public float rpm; }

public class Rigidbody : Component { public bool isKinematic; }

public class MonoBehaviour : Component
{
    internal bool started;

    public static void print(object message) => Console.WriteLine(message);
    public static T FindObjectOfType<T>() => Engine.objects.Where(o => o.activeSelf).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
    public void Invoke(string methodName, float time) => Engine.invokes.Add((() => Call(methodName), Time.time + time));
}
