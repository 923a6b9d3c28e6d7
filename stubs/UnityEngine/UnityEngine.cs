// A stand-in for the Unity engine: only what src/Assets and example/ call, so that the scripts run without Unity.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Quaternion
    {
    }

    public class Object
    {
        static List<Object> made = new List<Object>(); //Every object, in the order made.
        public Object() => made.Add(this);
        public static T[] FindObjectsOfType<T>() => made.OfType<T>().ToArray();
        /// <summary>
        /// Gives a bare object with only a name and transform; Unity's Instantiate also copies the
        /// original's components and children.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) =>
            new GameObject(original.name + "(Clone)") { transform = new Transform { position = position, rotation = rotation } };
    }

    public class GameObject : Object
    {
        public string name;
        public Transform transform = new Transform();
        public List<Component> components = new List<Component>();
        public GameObject(string name) => this.name = name;
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
        //Calls the private method of that name on each component, as Unity calls Start, Update and OnTriggerEnter.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components)
            {
                // Finds only non-public methods, unlike Unity, which also calls public ones.
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic);
                method?.Invoke(component, value == null ? null : new[] { value });
            }
        }
    }

    public class Transform
    {
        public Vector3 position, localScale = new Vector3(1, 1, 1);
        public Quaternion rotation;
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string name => gameObject.name;
        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
    }

    public class MonoBehaviour : Component
    {
    }

    public class Rigidbody : Component
    {
        /// <summary>
        /// Nothing here moves the body by its velocity, unlike Unity's physics; Program.cs adds
        /// that step.
        /// </summary>
        public Vector3 velocity;
    }

    public class Collider : Component
    {
    }

    public static class Random
    {
        static System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }

    public enum KeyCode
    {
        LeftArrow,
        RightArrow
    }

    public static class Input
    {
        public static HashSet<KeyCode> keys = new HashSet<KeyCode>(); //The keys held, standing for the keyboard.
        public static bool GetKey(KeyCode key) => keys.Contains(key);
    }
}
