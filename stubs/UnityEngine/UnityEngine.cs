// Stand-in for the Unity engine, not Unity.
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 zero => new();
}

public record struct Quaternion(Vector3 eulerAngles)
{
    public static Quaternion Euler(float x, float y, float z) => new(new(x, y, z));
}

public enum RigidbodyConstraints { None, FreezeAll }

public class GameObject
{
    internal static List<GameObject> all = new();
    internal List<Component> components = new();
    public string name, tag;
    public bool activeSelf = true;
    public Transform transform;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        all.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new() { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SetActive(bool value)
    {
        if (value && !activeSelf)
        {
            components.ForEach(c => c.SendMessage("OnEnable"));
        }
        activeSelf = value;
    }

    public static GameObject Find(string name) => all.Find(g => g.activeSelf && g.name == name);
    public static GameObject FindGameObjectWithTag(string tag) => all.Find(g => g.activeSelf && g.tag == tag);
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    /// <summary>
    /// Calls the method on this component only and silently skips a missing one, unlike Unity,
    /// which sends to every script on the GameObject and logs an error when none receives it.
    /// </summary>
    public void SendMessage(string methodName, params object[] values) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, values);
}

public class Transform : Component
{
    List<Transform> children = new();
    public Vector3 localPosition, localScale = new(1, 1, 1);
    public Quaternion localRotation;
    /// <summary>
    /// Does not remove the child from an earlier parent, unlike Unity.
    /// </summary>
    public void SetParent(Transform parent) => parent.children.Add(this);
    public Transform GetChild(int index) => children[index];
}

public class Collider : Component { }

public class Rigidbody : Component
{
    public Vector3 velocity;
    public RigidbodyConstraints constraints;
}

public record WaitForSeconds(float seconds);

public class MonoBehaviour : Component
{
    public static void print(object message) => Console.WriteLine(message);
    public void Invoke(string methodName, float time) => Time.pending.Add((Time.time + time, () => SendMessage(methodName)));

    public void StartCoroutine(System.Collections.IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            Time.pending.Add((Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), () => StartCoroutine(routine)));
        }
    }
}

public static class Time
{
    public static float deltaTime, time;
    internal static List<(float due, Action action)> pending = new();
    static HashSet<MonoBehaviour> started = new();

    public static void Tick(float seconds)
    {
        deltaTime = seconds;
        time += seconds;
        // Checks only each object's own activeSelf, unlike Unity, which also skips objects under
        // an inactive parent.
        foreach (MonoBehaviour behaviour in GameObject.all.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
        {
            if (started.Add(behaviour))
            {
                behaviour.SendMessage("Start");
            }
            behaviour.SendMessage("Update");
        }
        foreach (var due in pending.Where(p => p.due <= time).ToList())
        {
            pending.Remove(due);
            due.action();
        }
    }
}

public static class PlayerPrefs
{
    static Dictionary<string, string> values = new();
    public static void SetString(string key, string value) => values[key] = value;
    public static string GetString(string key) => values.GetValueOrDefault(key, "");
}
