// Stand-in for the Unity engine: only what src/ and the start in example/ call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

/// <summary>
/// Models objects minimally: each GameObject keeps a flat component list that AddComponent links
/// back to it.
/// </summary>
public class GameObject
{
    public string name;
    public bool activeSelf = true;
    public Transform transform = new Transform();
    public List<Component> components = new List<Component>();

    public GameObject(string name)
    {
        this.name = name;
    }

    public void SetActive(bool value)
    {
        activeSelf = value;
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>()
    {
        return components.OfType<T>().FirstOrDefault();
    }
}

public class Component
{
    public GameObject gameObject;
    /// <summary>
    /// Each component holds its own tag here; Unity's Component.tag is its GameObject's tag.
    /// </summary>
    public string tag;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>()
    {
        return gameObject.GetComponent<T>();
    }

    public bool CompareTag(string value)
    {
        return tag == value;
    }
}

public class MonoBehaviour : Component
{
    public static void print(object message)
    {
        Debug.Log(message);
    }
}

public class Transform
{
    public Vector3 position;
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public static Vector3 operator +(Vector3 a, Vector3 b)
    {
        return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public static Vector3 operator *(Vector3 a, float d)
    {
        return new Vector3(a.x * d, a.y * d, a.z * d);
    }
}

public static class Debug
{
    public static void Log(object message)
    {
        Console.WriteLine(message);
    }
}

public static class Application
{
    public static bool quitting;

    public static void Quit()
    {
        quitting = true;
    }
}

public static class Input
{
    public static Dictionary<string, float> axes = new Dictionary<string, float>();

    public static float GetAxis(string axisName)
    {
        return axes.GetValueOrDefault(axisName);
    }
}

public static class Time
{
    /// <summary>
    /// Fixed here, unlike Unity, where deltaTime is each frame's elapsed time.
    /// </summary>
    public static float deltaTime = 0.02f;
}

public class SpriteRenderer : Component
{
    public bool flipX;
}

public class Animator : Component
{
    Dictionary<string, bool> bools = new Dictionary<string, bool>();

    public void SetBool(string name, bool value)
    {
        bools[name] = value;
    }

    public bool GetBool(string name)
    {
        return bools.GetValueOrDefault(name);
    }
}

public class Collider2D : Component
{
}

public class AudioClip
{
    public string name;
}

public class AudioSource : Component
{
    public void PlayOneShot(AudioClip clip)
    {
        Debug.Log("plays " + clip.name);
    }
}

public class HeaderAttribute : Attribute
{
    public HeaderAttribute(string header)
    {
    }
}
