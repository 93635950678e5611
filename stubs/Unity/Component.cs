// Stands in for the Unity engine: UnityEngine.Component, a part of a GameObject.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        const BindingFlags anyMethod = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();

        internal bool awake;

        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal void WakeUp()
        {
            if (awake)
                return;
            awake = true;
            Call("Awake");
        }

        /// <summary>
        /// Calls this script's method of that name: the one that takes the value when a value is
        /// given and one takes it, else the one without parameters. False when there is none.
        /// </summary>
        internal bool Call(string methodName, object value = null)
        {
            MethodInfo[] found;
            if (!methods.TryGetValue((GetType(), methodName), out found))
            {
                // The script's own methods and its base classes' down to the engine's.
                List<MethodInfo> list = new List<MethodInfo>();
                for (Type t = GetType(); t.Namespace != "UnityEngine"; t = t.BaseType)
                    list.AddRange(Array.FindAll(t.GetMethods(anyMethod), m => m.Name == methodName));
                found = list.ToArray();
                methods[(GetType(), methodName)] = found;
            }
            MethodInfo none = null;
            foreach (MethodInfo m in found)
            {
                ParameterInfo[] p = m.GetParameters();
                if (p.Length == 0)
                    none = none ?? m;
                else if (value != null && p.Length == 1 && p[0].ParameterType.IsInstanceOfType(value))
                    return Run(m, new[] { value });
            }
            return none != null && Run(none, null);
        }

        // As in Unity, a script's exception is logged and the frame goes on.
        bool Run(MethodInfo m, object[] args)
        {
            try
            {
                m.Invoke(m.IsStatic ? null : this, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException.GetType().Name + " in " + GetType().Name + "." + m.Name + ": " + e.InnerException.Message);
            }
            return true;
        }
    }
}
