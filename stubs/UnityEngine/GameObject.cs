/*
 * Stand-in for Unity's GameObject and its component classes (Object, Component, Behaviour,
 * MonoBehaviour, Transform). Not the engine: only what the scripts in src/ call, plus
 * SendMessage, with which the example host delivers Unity's messages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public sealed class GameObject : Object
    {
        /// <summary>Every object of the scene, in the order they were made.</summary>
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
            scene.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found) return found;
            }
            return default;
        }

        public Component AddComponent(Type componentType)
        {
            Component component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>Calls the method of that name, private ones included, on every script here.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
            {
                (component as MonoBehaviour)?.Send(methodName, value);
            }
        }

        /// <summary>As in Unity, only active objects are found.</summary>
        public static GameObject Find(string name)
        {
            return scene.Find(found => found.activeSelf && found.name == name);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return scene.FindAll(found => found.activeSelf && found.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            PlayerLoop.Run(routine);
        }

        internal void Send(string methodName, object value)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null,
                method.GetParameters().Length == 0 ? null : new[] { value }, null);
        }
    }

    /// <summary>
    /// No hierarchy: localPosition is the object's own position, and Rotate adds to the Euler
    /// angles, which is exact for turns about one axis, the only kind the scripts make.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;

        public Vector3 localPosition
        {
            get => position;
            set => position = value;
        }

        public Quaternion rotation
        {
            set => eulerAngles = value.eulerAngles;
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            eulerAngles = new Vector3(eulerAngles.x + xAngle, eulerAngles.y + yAngle, eulerAngles.z + zAngle);
        }
    }
}
