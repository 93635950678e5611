// Stands in for the Unity engine: UnityEngine.MonoBehaviour, the base of the game's scripts, with
// coroutines and Invoke run on the engine's frames.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public string method;
            public float due;
        }

        static readonly List<Routine> routines = new List<Routine>();

        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            Routine r = new Routine { owner = this, steps = routine };
            routines.Add(r);
            Step(r);
        }

        public void Invoke(string methodName, float time)
        {
            routines.Add(new Routine { owner = this, method = methodName, due = Time.time + time });
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }

        static void Step(Routine r)
        {
            bool more;
            try
            {
                more = r.steps.MoveNext();
            }
            catch (System.Exception e)
            {
                Debug.Log(e.GetType().Name + " in " + r.owner.GetType().Name + " coroutine: " + e.Message);
                more = false;
            }
            if (!more)
            {
                routines.Remove(r);
                return;
            }
            WaitForSeconds wait = r.steps.Current as WaitForSeconds;
            // null, or anything else, waits for the next frame.
            r.due = Time.time + (wait != null ? wait.seconds : Time.deltaTime / 2);
        }

        /// <summary>
        /// Runs the coroutine steps and Invokes whose time has come; those of objects that are
        /// gone or inactive end.
        /// </summary>
        internal static void RunDue()
        {
            foreach (Routine r in routines.ToArray())
            {
                if (!routines.Contains(r))
                    continue;
                if (r.owner.destroyed || r.owner.gameObject.destroyed || !r.owner.gameObject.activeInHierarchy)
                    routines.Remove(r);
                else if (Time.time >= r.due - 0.0001f)
                {
                    if (r.steps != null)
                        Step(r);
                    else
                    {
                        routines.Remove(r);
                        r.owner.Call(r.method);
                    }
                }
            }
        }
    }
}
