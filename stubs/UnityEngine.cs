// A plain stand-in for the Unity engine, with Engine, its frame loop.
global using Vector3 = System.Numerics.Vector3;
global using Color = System.Numerics.Vector4;
global using Mathf = System.Math;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Vector3Extensions
{
    extension(ref Vector3 v)
    {
        public ref float y => ref v.Y;
        public static Vector3 down => -Vector3.UnitY;
    }
}

public class MonoBehaviour
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    /// <summary>
    /// Throws when no such component exists, where Unity returns null.
    /// </summary>
    public T GetComponent<T>() where T : MonoBehaviour => Engine.all.OfType<T>().First(c => c.gameObject == gameObject);
    public void Invoke(string method, float delay) => Engine.due.Add((Engine.time + delay, this, method));
    public static implicit operator bool(MonoBehaviour b) => b != null;
}

public class Transform : MonoBehaviour
{
    public Vector3 position, forward;
    public void LookAt(Vector3 target) => forward = Vector3.Normalize(target - position);
}

public class GameObject
{
    public Transform transform;
    public GameObject() => transform = new Transform { gameObject = this };

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        T b = new T { gameObject = this };
        Engine.all.Add(b);
        b.Invoke("Start", 0);
        return b;
    }
}

public static class Engine
{
    public static List<MonoBehaviour> all = new();
    public static List<(float time, MonoBehaviour b, string method)> due = new();
    public static float time;

    public static void Frames(int n)
    {
        for (int i = 0; i < n; i++)
        {
            time += Time.deltaTime;
            foreach (var d in due.Where(d => d.time <= time).ToList()) { due.Remove(d); Call(d.b, d.method); }
            foreach (var b in all.ToList()) Call(b, "Update");
            foreach (var b in all.ToList()) Call(b, "LateUpdate");
        }
    }

    static void Call(MonoBehaviour b, string method) => b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, null);
}

public class Animator
{
    int state;
    public void Play(string name) => state = StringToHash(name);
    public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) => new(state);
    /// <summary>
    /// A string's GetHashCode can change between runs, unlike Unity's fixed hash.
    /// </summary>
    public static int StringToHash(string name) => name.GetHashCode();
}

public record struct AnimatorStateInfo(int fullPathHash);
public record struct RaycastHit(Vector3 point);
public struct LayerMask { public int value; }

public static class Physics
{
    // Flat ground at height 0.
    public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance, int mask)
    {
        hit = new(origin with { Y = 0 });
        // Ignores direction and mask: the hit is at height 0 below origin, true when origin.Y is
        // at most distance, unlike Unity's cast against colliders.
        return origin.Y <= distance;
    }
}

/// <summary>
/// Fixed, unlike Unity's per-frame value.
/// </summary>
public static class Time { public static float deltaTime = 1 / 60f; }

public static class Random
{
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}
