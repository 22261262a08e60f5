// Stand-in for UnityEngine's 2D physics as the game uses it: trigger contacts between BoxCollider2D and
// CircleCollider2D in x/y (rotation and scale ignored), with OnTriggerEnter2D and OnTriggerStay2D messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Each Step gathers the live colliders, sorts them by left x edge, and tests only pairs whose
    /// x ranges overlap, keeping the previous step's contact keys to tell an entry from a stay.
    /// Unlike Unity, no isTrigger flag or Rigidbody2D is needed: any overlap of two live colliders
    /// on different objects counts, and no OnTriggerExit2D is ever sent.
    /// </summary>
    public class Collider2D : Behaviour
    {
        internal static readonly List<Collider2D> all = new List<Collider2D>();
        static Collider2D[] live = new Collider2D[64];
        static Vector2[] centers = new Vector2[64];
        static float[] left = new float[64], right = new float[64];
        static int[] order = new int[64];
        static HashSet<long> contacts = new HashSet<long>(), previous = new HashSet<long>();
        static int nextId;
        internal int id;

        public Vector2 offset { get; set; }

        internal Vector2 center { get { Vector3 p = transform.position; return new Vector2(p.x + offset.x, p.y + offset.y); } }

        bool Live { get { return !destroyed && enabled && gameObject.activeInHierarchy; } }

        internal static void Reset()
        {
            all.Clear();
            contacts.Clear();
            previous.Clear();
        }

        internal static void Add(Collider2D c)
        {
            c.id = nextId++;
            all.Add(c);
        }

        internal static void RemoveDestroyed() { all.RemoveAll(c => c.destroyed); }

        // One frame of contacts: a new overlap sends OnTriggerEnter2D, one that goes on OnTriggerStay2D,
        // to the enabled behaviours of both objects.
        internal static void Step()
        {
            int count = 0;
            foreach (Collider2D c in all)
            {
                if (!c.Live) continue;
                if (count == live.Length)
                {
                    Array.Resize(ref live, count * 2);
                    Array.Resize(ref centers, count * 2);
                    Array.Resize(ref left, count * 2);
                    Array.Resize(ref right, count * 2);
                    Array.Resize(ref order, count * 2);
                }
                Vector2 center = c.center;
                float half = c is BoxCollider2D box ? box.size.x / 2 : c is CircleCollider2D circle ? circle.radius : 0;
                live[count] = c;
                centers[count] = center;
                left[count] = center.x - half;
                right[count] = center.x + half;
                order[count] = count++;
            }
            (previous, contacts) = (contacts, previous);
            contacts.Clear();
            // Sweep along x: only pairs whose x extents overlap are tested.
            Array.Sort(left, order, 0, count);
            for (int p = 0; p < count; p++)
            {
                int i = order[p];
                for (int q = p + 1; q < count && left[q] < right[i]; q++)
                {
                    int j = order[q];
                    Collider2D a = live[i], b = live[j];
                    if (!Overlap(a, centers[i], b, centers[j]) || ReferenceEquals(a.gameObject, b.gameObject) || !a.Live || !b.Live) continue;
                    long key = a.id < b.id ? (long)a.id << 32 | (uint)b.id : (long)b.id << 32 | (uint)a.id;
                    contacts.Add(key);
                    bool enter = !previous.Contains(key);
                    Send(a, b, enter);
                    Send(b, a, enter);
                }
            }
            Array.Clear(live, 0, count);
        }

        static void Send(Collider2D self, Collider2D other, bool enter)
        {
            List<Component> cs = self.gameObject.components;
            object[] args = { other };
            for (int i = 0; i < cs.Count; i++)
            {
                // Disabled behaviours are skipped here, whereas Unity still delivers trigger
                // messages to disabled MonoBehaviours.
                if (!(cs[i] is MonoBehaviour mb) || !mb.enabled || mb.destroyed) continue;
                System.Reflection.MethodInfo m = enter ? mb.msgs.triggerEnter : mb.msgs.triggerStay;
                if (m != null) Engine.Call(mb, m, (enter ? mb.msgs.enterArg : mb.msgs.stayArg) ? args : null);
            }
        }

        // Centres as of the start of the step.
        static bool Overlap(Collider2D a, Vector2 ac, Collider2D b, Vector2 bc)
        {
            float dx = ac.x - bc.x, dy = ac.y - bc.y;
            if (a is CircleCollider2D ca && b is CircleCollider2D cb)
                return dx * dx + dy * dy < (ca.radius + cb.radius) * (ca.radius + cb.radius);
            if (a is BoxCollider2D ba && b is BoxCollider2D bb)
                return Math.Abs(dx) < (ba.size.x + bb.size.x) / 2 && Math.Abs(dy) < (ba.size.y + bb.size.y) / 2;
            if (a is CircleCollider2D) return Overlap(b, bc, a, ac);
            if (!(a is BoxCollider2D box) || !(b is CircleCollider2D circle)) return false;
            // Distance from the circle's centre to the nearest point of the box.
            float nx = Math.Max(ac.x - box.size.x / 2, Math.Min(bc.x, ac.x + box.size.x / 2)) - bc.x;
            float ny = Math.Max(ac.y - box.size.y / 2, Math.Min(bc.y, ac.y + box.size.y / 2)) - bc.y;
            return nx * nx + ny * ny < circle.radius * circle.radius;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1, 1);
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;
    }
}
