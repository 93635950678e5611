// Stands in for the Unity engine: the loaded level, its frames and the loading of levels. Play, the
// player's part, registers a loader for each level name and runs the frames.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static readonly Dictionary<string, Action> loaders = new Dictionary<string, Action>();
        public static readonly List<GameObject> objects = new List<GameObject>();

        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static string pendingLevel;
        internal static bool loading;
        static int frames;

        /// <summary>
        /// One frame: the time moves on by Time.deltaTime, then Start and Update, the coroutines
        /// and Invokes whose time has come, one 2D physics step, the frame's Destroys and, last, the
        /// level that was asked for.
        /// </summary>
        public static void RunFrame()
        {
            frames++;
            Time.time = frames * Time.deltaTime;
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components.ToArray())
                        if (c is MonoBehaviour)
                            scripts.Add((MonoBehaviour)c);
            foreach (MonoBehaviour s in scripts)
                if (!s.started && Running(s))
                {
                    s.started = true;
                    s.Call("Start");
                }
            foreach (MonoBehaviour s in scripts)
                if (s.started && Running(s))
                    s.Call("Update");
            MonoBehaviour.RunDue();
            Collider2D.Step();
            foreach (Object o in destroyQueue.ToArray())
                Remove(o);
            destroyQueue.Clear();
            if (pendingLevel != null)
                Load();
        }

        static bool Running(Behaviour b)
        {
            return b.enabled && b.awake && !b.destroyed && b.gameObject.activeInHierarchy;
        }

        /// <summary>
        /// The behaviours of the object and its children that are running now.
        /// </summary>
        internal static List<Behaviour> Running(GameObject root)
        {
            List<Behaviour> found = new List<Behaviour>();
            foreach (GameObject go in objects)
                if (Within(go, root))
                    foreach (Component c in go.components)
                        if (c is Behaviour && Running((Behaviour)c))
                            found.Add((Behaviour)c);
            return found;
        }

        /// <summary>
        /// Awakes the components of the object and its children that have become active.
        /// </summary>
        internal static void Wake(GameObject root)
        {
            foreach (GameObject go in objects.ToArray())
                if (Within(go, root) && go.activeInHierarchy)
                    foreach (Component c in go.components.ToArray())
                        c.WakeUp();
        }

        static bool Within(GameObject go, GameObject root)
        {
            for (Transform t = go.transform; t != null; t = t.parent)
                if (t.gameObject == root)
                    return true;
            return false;
        }

        static void Remove(Object o)
        {
            if (o.destroyed)
                return;
            GameObject go = o as GameObject;
            if (go == null)
            {
                Component c = (Component)o;
                if (c is Behaviour && Running((Behaviour)c))
                    c.Call("OnDisable");
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                return;
            }
            foreach (Behaviour b in Running(go))
                b.Call("OnDisable");
            foreach (GameObject inner in objects.FindAll(g => Within(g, go)))
            {
                inner.destroyed = true;
                objects.Remove(inner);
            }
        }

        /// <summary>
        /// Unloads every object that DontDestroyOnLoad does not keep and builds the asked level
        /// with its loader; its components awake once the loader has set them up.
        /// </summary>
        static void Load()
        {
            string name = pendingLevel;
            pendingLevel = null;
            foreach (GameObject go in objects.ToArray())
                if (go.transform.parent == null && !go.kept)
                    Remove(go);
            Application.loadedLevelName = name;
            Debug.Log("level loaded: " + name);
            loading = true;
            loaders[name]();
            loading = false;
            foreach (GameObject go in objects.ToArray())
                if (go.transform.parent == null)
                    Wake(go);
        }
    }
}
