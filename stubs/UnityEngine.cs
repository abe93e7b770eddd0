// A plain stand-in for the Unity engine, which can't be had here: only the members that the
// scripts, the tests and the example call. No physics, no rendering, no player loop; whoever plays
// the engine's part makes the objects and sends them their messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { }

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);

        public override string ToString() => $"({x}, {y})";
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Bounds
    {
        public Vector3 size;
    }

    public class GameObject
    {
        public string name;
        public readonly Transform transform;
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        /// <summary>
        /// Unity calls Awake on a new script of an active object at once; this stub calls nothing,
        /// so callers send Awake themselves.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        // Calls the method of that name, private or not, on each component that has one.
        public void SendMessage(string methodName, object value = null)
        {
            // A message that no component takes is silently dropped here, where Unity logs an
            // error by default.
            foreach (Component component in components)
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component
    {
        public Vector3 position;

        public void Translate(Vector3 translation)
        {
            position = new Vector3(position.x + translation.x, position.y + translation.y, position.z + translation.z);
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Collider : Component { }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Bounds bounds;
    }

    public class Camera : Component
    {
        /// <summary>
        /// Unity's Camera.main is a read-only lookup, not a field that callers set.
        /// </summary>
        public static Camera main;
        public float orthographicSize;
        public float aspect;
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Input
    {
        public static readonly HashSet<string> heldKeys = new HashSet<string>();

        public static bool GetKey(string name) => heldKeys.Contains(name);
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit() => quitting?.Invoke();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
