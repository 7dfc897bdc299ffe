// A stand-in for the Unity engine: objects, components and the messages Unity sends to scripts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>Makes a copy of a GameObject, its name and tag, placed at position and rotation.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Unity copies every component and adds "(Clone)" to the name. This copy has only the
            // name, the tag and a new Transform.
            var copy = new GameObject(original.name) { tag = ((GameObject)original).tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static void Destroy(Object obj)
        {
            // Unity destroys at the end of the frame and also takes components. Here only a
            // GameObject is removed, and at once.
            if (obj is GameObject gameObject)
            {
                GameObject.scene.Remove(gameObject);
            }
        }
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
            transform = AddComponent<Transform>();
        }

        public Transform transform { get; }

        public GameObject gameObject => this;

        public bool activeSelf { get; private set; } = true;

        /// <summary>
        /// Unity throws for a tag that is not defined. Here any tag without an active match gives
        /// null.
        /// </summary>
        public static GameObject FindWithTag(string tag) =>
            scene.FirstOrDefault(g => g.activeSelf && g.tag == tag);

        public void SetActive(bool value)
        {
            if (value != activeSelf)
            {
                activeSelf = value;
                SendMessage(value ? "OnEnable" : "OnDisable", null);
            }
        }

        /// <summary>Adds first what T's RequireComponent names, then calls Awake, and OnEnable if active.</summary>
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (!components.Any(required.type.IsInstanceOfType))
                {
                    AddComponent(required.type);
                }
            }

            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            component.Send("Awake");
            if (activeSelf)
            {
                component.Send("OnEnable");
            }

            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SendMessage(string methodName, object value)
        {
            foreach (var component in components.ToArray())
            {
                component.Send(methodName, value == null ? new object[0] : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public GUITexture guiTexture => GetComponent<GUITexture>();

        public Rigidbody rigidbody => GetComponent<Rigidbody>();

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        /// <summary>Unity finds a script's messages by name, as it does here.</summary>
        internal void Send(string message, params object[] args) =>
            GetType().GetMethod(message)?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public class Transform : Component
    {
        public Vector3 position;

        /// <summary>Degrees.</summary>
        public Vector3 localEulerAngles;

        public Transform parent;

        public Quaternion rotation
        {
            get => new Quaternion { eulerAngles = localEulerAngles };
            set => localEulerAngles = value.eulerAngles;
        }

        /// <summary>Turns a direction by the angles, in Unity's order: z, then x, then y.</summary>
        public Vector3 TransformDirection(Vector3 direction)
        {
            // Unity turns by the world rotation, parents included. Here only the object's own
            // angles count and parent is ignored.
            var a = localEulerAngles * (Mathf.PI / 180);
            var v = direction;
            v = new Vector3(v.x * Mathf.Cos(a.z) - v.y * Mathf.Sin(a.z), v.x * Mathf.Sin(a.z) + v.y * Mathf.Cos(a.z), v.z);
            v = new Vector3(v.x, v.y * Mathf.Cos(a.x) - v.z * Mathf.Sin(a.x), v.y * Mathf.Sin(a.x) + v.z * Mathf.Cos(a.x));
            return new Vector3(v.x * Mathf.Cos(a.y) + v.z * Mathf.Sin(a.y), v.y, v.z * Mathf.Cos(a.y) - v.x * Mathf.Sin(a.y));
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        public Vector3 angularVelocity;
    }

    public class Collider : Component
    {
    }

    public class RequireComponent : Attribute
    {
        public readonly Type type;

        public RequireComponent(Type type) => this.type = type;
    }

    public class ExecuteInEditMode : Attribute
    {
    }
}
