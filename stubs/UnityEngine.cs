// A stand-in for the Unity engine: only what the scripts in src/Assets call, and a player loop
// (Scene). It draws nothing and plays no sound.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : System.Attribute;

public class GameObject
{
    public List<Component> components = new();
    public Transform transform = new();

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Transform
{
    public Vector3 position;
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 left => new(-1, 0, 0);
    public static Vector3 right => new(1, 0, 0);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
}

/// <summary>
/// Holds only alpha, unlike Unity's Color with four channels.
/// </summary>
public record struct Color(float a)
{
    public static Color clear => new(0);
    public static Color black => new(1);
    public static Color Lerp(Color from, Color to, float t) => new(from.a + (to.a - from.a) * System.Math.Clamp(t, 0, 1));
}

public class Component
{
    public GameObject gameObject;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    /// <summary>
    /// Removes the component at once, whereas Unity destroys it only after the current frame's
    /// updates.
    /// </summary>
    public static void Destroy(Component component) => component.gameObject.components.Remove(component);
}

public class MonoBehaviour : Component
{
    public List<IEnumerator> routines = new();

    public void StartCoroutine(IEnumerator routine)
    {
        routine.MoveNext();
        routines.Add(routine);
    }

    // Sets a [SerializeField] private field, as a scene file does.
    public void Set(string field, object value) => GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this, value);
}

public class Camera : Component;

public class AudioClip
{
    /// <summary>
    /// Loads nothing in this stub; Unity's LoadAudioData loads the clip's data and returns whether
    /// it succeeded.
    /// </summary>
    public void LoadAudioData()
    {
    }
}

public class AudioSource : Component
{
    public AudioClip clip;
    public float pitch = 1, time;
    public bool isPlaying;
    public void Play() => isPlaying = true;
}

public class Animator : Component
{
    public List<string> triggers = new();
    public void SetTrigger(string name) => triggers.Add(name);
}

public class WaitForSeconds(float seconds)
{
    public float left = seconds;
}

public static class Time
{
    public static float deltaTime, timeScale = 1;
}

public static class Application
{
    public static bool quit;
    public static void Quit() => quit = true;
}

public static class Debug
{
    public static void Log(object message) => System.Console.WriteLine(message);
    /// <summary>
    /// Prints as Log does, without the warning severity Unity gives it.
    /// </summary>
    public static void LogWarning(object message) => Log(message);
}

public class Scene
{
    public GameObject[] objects;

    public Scene(params GameObject[] objects)
    {
        this.objects = objects;
        Time.deltaTime = 0;
        Call("Awake");
        Call("Start");
    }

    List<T> All<T>() => objects.SelectMany(o => o.components).OfType<T>().ToList();

    void Call(string method)
    {
        foreach (var behaviour in All<MonoBehaviour>())
        {
            behaviour.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(behaviour, null);
        }
    }

    // Updates, then the coroutines started before them, then the music.
    public void Update(float seconds)
    {
        Time.deltaTime = seconds * Time.timeScale;
        var due = All<MonoBehaviour>().SelectMany(b => b.routines.Select(r => (b, r))).ToList();
        Call("Update");
        foreach (var (behaviour, routine) in due)
        {
            if (!(routine.Current is WaitForSeconds wait && (wait.left -= Time.deltaTime) > 0) && !routine.MoveNext())
            {
                behaviour.routines.Remove(routine);
            }
        }
        foreach (var source in All<AudioSource>())
        {
            source.time += source.isPlaying ? seconds * source.pitch : 0;
        }
    }
}
