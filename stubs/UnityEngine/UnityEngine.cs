//Stand-in for the Unity engine: the members the scripts call and a frame step.
using System;
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z) {
    public static Vector3 forward => new(0, 0, 1);
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
}

public record struct Quaternion(Vector3 forward);

public record struct Rect(float x, float y, float width, float height);

public record Collision(Transform transform);

public enum CursorLockMode { None, Locked }

public static class Cursor { public static bool visible; public static CursorLockMode lockState = CursorLockMode.Locked; }

public static class Screen { public static int width = 800, height = 600; }

public static class Time { public static float time, deltaTime; }

public static class Random { public static float Range(float min, float max) => min + (float)System.Random.Shared.NextDouble() * (max - min); }

public static class Application { public static bool quit; public static void Quit() => quit = true; }

public static class GUI {
    public static List<string> drawn = new();
    public static string click;
    public static void Box(Rect position, string text) => drawn.Add($"[{text}]");
    /// <summary>
    /// Ignores position and the mouse, unlike Unity: a button counts as pressed when its text
    /// equals the label the host stored in click.
    /// </summary>
    public static bool Button(Rect position, string text) {
        drawn.Add($"({text})");
        return text == click;
    }
}

public class GameObject {
    public string tag;
    public List<Component> components = new();
    public Transform transform => GetComponent<Transform>();
    public GameObject(string tag = "Untagged") {
        this.tag = tag;
        AddComponent<Transform>();
    }
    public T AddComponent<T>() where T : Component, new() {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject FindWithTag(string tag) => Engine.objects.Find(o => o.tag == tag);
}

public class Component {
    public GameObject gameObject;
    public bool enabled = true;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    /// <summary>
    /// Removes the object at once, where Unity delays destruction until after the current frame's
    /// updates.
    /// </summary>
    public static void Destroy(GameObject obj) => Engine.objects.Remove(obj);
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
        var copy = new GameObject(original.tag) { components = original.components.ConvertAll(c => (Component)c.MemberwiseClone()) };
        copy.components.ForEach(c => c.gameObject = copy);
        (copy.transform.position, copy.transform.rotation) = (position, rotation);
        Engine.objects.Add(copy);
        return copy;
    }
}

public class Transform : Component {
    public Vector3 position;
    public Quaternion rotation;
    public void LookAt(Transform target) {
        var to = target.position - position;
        rotation = new(to * (1 / MathF.Max(to.magnitude, 1e-6f)));
    }
    /// <summary>
    /// Moves only by translation.z along the stored direction and ignores x and y, unlike Unity,
    /// which moves by the whole vector in local space.
    /// </summary>
    public void Translate(Vector3 translation) => position += rotation.forward * translation.z;
}

public class Rigidbody : Component { public bool useGravity = true; public Vector3 velocity; }

public class CapsuleCollider : Component { }

public class AudioSource : Component { }

public class MonoBehaviour : Component {
    internal bool started;
    public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));
}

public static class Engine {
    public static List<GameObject> objects = new();
    public static Func<int, List<GameObject>> build;
    public static int index, next = -1;
    internal static List<(MonoBehaviour script, string method, float time)> invokes = new();
    static IEnumerable<Component> all => objects.SelectMany(o => o.components);

    public static void Step(float deltaTime) {
        Time.time += Time.deltaTime = deltaTime;
        Send("Update", all);
        foreach (var due in invokes.FindAll(i => i.time <= Time.time)) {
            invokes.Remove(due);
            Send(due.method, new[] { due.script });
        }
        var colliders = all.OfType<CapsuleCollider>().Where(c => c.enabled).ToList();
        foreach (var a in colliders) {
            foreach (var b in colliders.Where(b => b != a && (a.transform.position - b.transform.position).magnitude <= 1)) {
                // Sent on every step while two enabled colliders lie within one unit, unlike
                // Unity, which sends it once when contact starts.
                Send("OnCollisionEnter", a.gameObject.components, new Collision(b.transform));
            }
        }
        GUI.drawn.Clear();
        Send("OnGUI", all);
        GUI.click = null;
        if (next >= 0) {
            objects = build(index = next);
            next = -1;
        }
    }

    static void Send(string method, IEnumerable<Component> to, params object[] args) {
        foreach (var script in to.OfType<MonoBehaviour>().ToList().Where(s => s.enabled && objects.Contains(s.gameObject))) {
            if (!script.started) {
                script.started = true;
                Send("Start", new[] { script });
            }
            script.GetType().GetMethod(method, Instance | NonPublic)?.Invoke(script, args);
        }
    }
}
