// Stands in for the Unity engine: UnityEngine.Collider2D and the 2D physics step, where every
// collider is a trigger.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        /// <summary>
        /// Each pair of enabled colliders on active objects that overlaps gets OnTriggerEnter2D when it
        /// starts, OnTriggerStay2D every step while it lasts and OnTriggerExit2D when it ends.
        /// </summary>
        internal static void Step()
        {
            List<Collider2D> live = new List<Collider2D>();
            foreach (GameObject go in SceneManagement.SceneManager.objects)
                foreach (Component c in go.components)
                    if (c is Collider2D && ((Collider2D)c).enabled && !c.destroyed && go.activeInHierarchy)
                        live.Add((Collider2D)c);
            HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < live.Count; i++)
                for (int j = i + 1; j < live.Count; j++)
                    if (live[i].gameObject != live[j].gameObject && Overlap(live[i], live[j]))
                        now.Add((live[i], live[j]));
            HashSet<(Collider2D, Collider2D)> before = touching;
            touching = now;
            foreach ((Collider2D a, Collider2D b) in now)
                Tell(a, b, before.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
            foreach ((Collider2D a, Collider2D b) in before)
                if (!now.Contains((a, b)) && !a.gameObject.destroyed && !b.gameObject.destroyed)
                    Tell(a, b, "OnTriggerExit2D");
        }

        static void Tell(Collider2D a, Collider2D b, string message)
        {
            a.gameObject.Send(message, b);
            b.gameObject.Send(message, a);
        }

        static bool Overlap(Collider2D a, Collider2D b)
        {
            Vector3 pa = a.transform.position, pb = b.transform.position;
            Vector3 sa = a.transform.lossyScale, sb = b.transform.lossyScale;
            return System.Math.Abs(pa.x - pb.x) < (System.Math.Abs(sa.x) + System.Math.Abs(sb.x)) / 2
                && System.Math.Abs(pa.y - pb.y) < (System.Math.Abs(sa.y) + System.Math.Abs(sb.y)) / 2;
        }
    }
}
