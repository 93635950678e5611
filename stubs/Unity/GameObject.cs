// Stands in for the Unity engine: UnityEngine.GameObject, an object of the loaded level.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class GameObject : Object
    {
        // The engine parts that a blank placeholder carries; any other component is never made up.
        static readonly Type[] parts = { typeof(SpriteRenderer), typeof(ParticleSystem), typeof(Animator), typeof(tk2dButton), typeof(tk2dTextMesh) };

        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public string tag = "Untagged";
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            SceneManager.objects.Add(this);
        }

        /// <summary>
        /// The active object of that name. A name that no object of the level holds gets a blank
        /// placeholder, since the scene's art is not written; an inactive object is not found.
        /// </summary>
        public static GameObject Find(string name)
        {
            bool held = false;
            foreach (GameObject go in SceneManager.objects)
            {
                if (go.name != name)
                    continue;
                if (go.activeInHierarchy)
                    return go;
                held = true;
            }
            return held ? null : new GameObject(name);
        }

        public void SetActive(bool value)
        {
            if (value == activeSelf)
                return;
            List<Behaviour> wasOn = value ? null : SceneManager.Running(this);
            activeSelf = value;
            if (value)
                SceneManager.Wake(this);
            else
                foreach (Behaviour b in wasOn)
                    b.Call("OnDisable");
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(need.type) == null)
                    AddComponent(need.type);
            // A script with no constructor without parameters (SlideEffect) is made without one.
            Component c = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes) != null
                ? (Component)Activator.CreateInstance(type, true)
                : (Component)RuntimeHelpers.GetUninitializedObject(type);
            c.gameObject = this;
            components.Add(c);
            if (!SceneManager.loading && activeInHierarchy)
                c.WakeUp();
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            Component c = GetComponent(typeof(T));
            if (c == null)
                foreach (Type part in parts)
                    if (typeof(T).IsAssignableFrom(part))
                        return (T)AddComponent(part);
            return (T)c;
        }

        Component GetComponent(Type type)
        {
            return components.Find(c => type.IsInstanceOfType(c));
        }

        public T[] GetComponents<T>() where T : Component
        {
            return components.FindAll(c => c is T).ConvertAll(c => (T)c).ToArray();
        }

        public void SendMessage(string methodName)
        {
            if (!Send(methodName, null))
                Debug.Log("SendMessage " + methodName + " has no receiver!");
        }

        public void SendMessage(string methodName, object value)
        {
            if (!Send(methodName, value))
                Debug.Log("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>
        /// Calls the method of that name whose parameters fit on every script of the object.
        /// </summary>
        internal bool Send(string methodName, object value)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour && c.Call(methodName, value))
                    received = true;
            return received;
        }
    }
}
