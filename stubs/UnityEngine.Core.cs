// Stand-in for UnityEngine's core: Object, GameObject, Component, Transform, RectTransform, Behaviour,
// MonoBehaviour (coroutines, Invoke), and Engine, the host side that plays Unity's frame loop.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        static bool IsNull(Object o) { return o is null || o.destroyed; }

        // Unity's null semantics: a destroyed object equals null and is false.
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return !IsNull(o); }

        public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }

        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>
        /// This uses the short type name, giving for example "Menu (GameObject)"; Unity prints the
        /// full name, as in "Menu (UnityEngine.GameObject)".
        /// </summary>
        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        // Deep copy of the GameObject (or of the component's GameObject) with its children and components;
        // references inside the copied hierarchy point to the copies. The copy keeps the original's active state.
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject go = original as GameObject ?? (original as Component)?.gameObject;
            // Any Object that is neither a GameObject nor a Component throws here, while Unity's
            // Instantiate also clones other objects such as a ScriptableObject.
            if (go is null) throw new ArgumentException("Instantiate: not a GameObject or Component");
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            List<Object> made = new List<Object>();
            GameObject copy = CloneTree(go, map, made);
            foreach (Object o in made) Engine.Remap(o, map);
            // At the root, where the original is in the world.
            copy.transform.parentT = null;
            copy.transform.localPosition = go.transform.position;
            copy.transform.localRotation = go.transform.rotation;
            copy.name = go.name + "(Clone)";
            foreach (Object o in made)
            {
                if (o is GameObject g) Engine.objects.Add(g);
                else Engine.Register((Component)o);
            }
            if (Engine.playing && copy.activeInHierarchy) Engine.AwakenTree(copy);
            return (T)map[original];
        }

        static GameObject CloneTree(GameObject go, Dictionary<Object, Object> map, List<Object> made)
        {
            // MemberwiseClone copies every field, private and non-serialized ones too. A field
            // holding a Dictionary, HashSet or other object outside the hierarchy stays shared
            // with the original, since Remap copies only arrays and List<T>. Unity copies only
            // serialized fields and leaves the rest at their initial values.
            GameObject copy = (GameObject)go.MemberwiseClone();
            map[go] = copy;
            made.Add(copy);
            foreach (Component c in go.components)
            {
                Component cc = (Component)c.MemberwiseClone();
                if (cc is MonoBehaviour mb) mb.awoken = mb.started = false;
                map[c] = cc;
                made.Add(cc);
            }
            foreach (Transform child in go.transform.children) CloneTree(child.gameObject, map, made);
            return copy;
        }

        // First component of that type on an object active in hierarchy.
        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in Engine.objects)
                if (go.activeInHierarchy)
                    foreach (Component c in go.components)
                        if (type.IsInstanceOfType(c)) return c;
            return null;
        }
    }

    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        Transform t;
        bool active = true;

        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }

        // As in Unity, typeof(RectTransform) among the components gives the object a RectTransform.
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            t = Array.IndexOf(components, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
            t.gameObject = this;
            this.components.Add(t);
            Engine.objects.Add(this);
            foreach (Type type in components) AddComponent(type);
        }

        public Transform transform { get { return t; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get
            {
                for (GameObject g = this; ; g = g.t.parentT.gameObject)
                {
                    if (!g.active || g.destroyed) return false;
                    if (g.t.parentT is null) return true;
                }
            }
        }

        public bool CompareTag(string value) { return tag == value; }

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            if (!value) Engine.StopInactive();
            else if (Engine.playing && activeInHierarchy) Engine.AwakenTree(this);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components) if (c is T found) return found;
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        // This object first (even if inactive), then active children depth first, as Unity does.
        public T GetComponentInChildren<T>()
        {
            T own = GetComponent<T>();
            if (own != null) return own;
            foreach (Transform child in t.children)
            {
                if (!child.gameObject.active) continue;
                T found = child.gameObject.GetComponentInChildren<T>();
                if (found != null) return found;
            }
            return default(T);
        }

        // This object, then its parents.
        public T GetComponentInParent<T>()
        {
            for (Transform p = t; p is not null; p = p.parentT)
            {
                T found = p.gameObject.GetComponent<T>();
                if (found != null) return found;
            }
            return default(T);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            if (type == typeof(Transform)) return t;
            if (type == typeof(RectTransform))
            {
                if (!(t is RectTransform)) ReplaceTransform(new RectTransform());
                return t;
            }
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            Engine.Register(c);
            if (c is MonoBehaviour mb && Engine.playing && activeInHierarchy) Engine.Awaken(mb);
            return c;
        }

        void ReplaceTransform(Transform n)
        {
            n.gameObject = this;
            n.localPosition = t.localPosition;
            n.localRotation = t.localRotation;
            n.parentT = t.parentT;
            if (n.parentT is not null) n.parentT.children[n.parentT.children.IndexOf(t)] = n;
            n.children = t.children;
            foreach (Transform child in n.children) child.parentT = n;
            components[0] = n;
            t = n;
        }

        // Active objects only; "a/b/c" is a path from a root object.
        public static GameObject Find(string name)
        {
            if (name.Contains('/'))
            {
                string path = name.TrimStart('/');
                int cut = path.IndexOf('/');
                string root = cut < 0 ? path : path.Substring(0, cut);
                foreach (GameObject go in Engine.objects)
                {
                    if (go.t.parentT is not null || go.name != root || !go.activeInHierarchy) continue;
                    Transform found = cut < 0 ? go.t : go.t.Find(path.Substring(cut + 1));
                    if (found is not null && found.gameObject.activeInHierarchy) return found.gameObject;
                }
                return null;
            }
            foreach (GameObject go in Engine.objects)
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        /// <summary>
        /// An unknown tag just gives an empty array here; Unity throws a UnityException for a tag
        /// that is not defined in the project.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> list = new List<GameObject>();
            foreach (GameObject go in Engine.objects)
                if (go.tag == tag && go.activeInHierarchy) list.Add(go);
            return list.ToArray();
        }

        // Calls the method of that name on every component that has one.
        public void SendMessage(string methodName) { SendMessage(methodName, null); }

        public void SendMessage(string methodName, object value)
        {
            bool received = false;
            for (int i = 0; i < components.Count; i++)
            {
                if (!(components[i] is MonoBehaviour mb)) continue;
                System.Reflection.MethodInfo m = Engine.FindMethod(mb.GetType(), methodName, value == null ? 0 : 1);
                if (m == null) continue;
                received = true;
                Engine.Call(mb, m, m.GetParameters().Length == 0 ? null : new object[] { value });
            }
            if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public bool CompareTag(string value) { return gameObject.tag == value; }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
        public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
    }

    // Positions: a child's position is its parent's position plus its localPosition (rotation and scale
    // do not move children). Rotations compose with the parent's.
    public class Transform : Component, IEnumerable
    {
        internal Transform parentT;
        internal List<Transform> children = new List<Transform>();

        internal Transform() { }

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;

        public Transform parent { get { return parentT; } set { SetParent(value, true); } }

        public Vector3 position
        {
            get { return parentT is null ? localPosition : parentT.position + parentT.rotation * localPosition; }
            set { localPosition = parentT is null ? value : Quaternion.Inverse(parentT.rotation) * (value - parentT.position); }
        }

        public Quaternion rotation
        {
            get { return parentT is null ? localRotation : parentT.rotation * localRotation; }
            set { localRotation = parentT is null ? value : Quaternion.Inverse(parentT.rotation) * value; }
        }


        public void SetParent(Transform p) { SetParent(p, true); }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 pos = position;
            Quaternion rot = rotation;
            if (parentT is not null) parentT.children.Remove(this);
            parentT = p;
            if (p is not null) p.children.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
            }
            if (!Engine.playing) return;
            if (gameObject.activeInHierarchy) Engine.AwakenTree(gameObject);
            else Engine.StopInactive();
        }

        // A direct child by name, or a path of names ("a/b").
        public Transform Find(string n)
        {
            Transform cur = this;
            foreach (string part in n.Split('/'))
            {
                Transform next = null;
                foreach (Transform c in cur.children)
                    if (c.gameObject.name == part) { next = c; break; }
                if (next is null) return null;
                cur = next;
            }
            return cur;
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < children.Count; i++) yield return children[i];
        }
    }

    public class RectTransform : Transform
    {
        internal RectTransform() { }

        public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }
}

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal Engine.Messages msgs;

        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            System.Reflection.MethodInfo m = Engine.FindMethod(GetType(), methodName, value == null ? 0 : 1);
            if (m == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            IEnumerator routine = Engine.Call(this, m, m.GetParameters().Length == 0 ? null : new object[] { value }) as IEnumerator;
            return routine == null ? null : Run(routine, methodName);
        }

        public Coroutine StartCoroutine(IEnumerator routine) { return Run(routine, null); }

        // Runs to the first yield at once.
        Coroutine Run(IEnumerator routine, string methodName)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine(this, methodName, routine);
            Engine.coroutines.Add(c);
            c.Step();
            return c;
        }

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine c in Engine.coroutines)
                if (ReferenceEquals(c.owner, this) && c.methodName == methodName) c.done = true;
        }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine c in Engine.coroutines)
                if (ReferenceEquals(c.owner, this) && ReferenceEquals(c.routine, routine)) c.done = true;
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine is not null) routine.done = true;
        }

        // Calls the method after time seconds of scaled time.
        public void Invoke(string methodName, float time) { Engine.invokes.Add(new Engine.Invocation(this, methodName, Time.timeD + time)); }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    // Waits while keepWaiting is true; it runs as a nested IEnumerator checked once a frame.
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }

    // A running coroutine: a stack of IEnumerators (a yielded IEnumerator runs nested, to its first yield at once).
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly string methodName;
        internal readonly IEnumerator routine;
        internal bool done;
        readonly List<IEnumerator> stack = new List<IEnumerator>();
        object wait;
        double until;
        int lastFrame;

        internal Coroutine(MonoBehaviour owner, string methodName, IEnumerator routine)
        {
            this.owner = owner;
            this.methodName = methodName;
            this.routine = routine;
            stack.Add(routine);
        }

        // null, an int or anything else waits one frame; WaitForSeconds scaled time; a Coroutine its end.
        internal bool Ready()
        {
            if (done || lastFrame == Engine.frameCount) return false;
            if (wait is WaitForSeconds) return Time.timeD >= until - 1e-6;
            if (wait is Coroutine c) return c.done;
            return true;
        }

        internal void Step()
        {
            lastFrame = Engine.frameCount;
            while (!done)
            {
                IEnumerator top = stack[stack.Count - 1];
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    done = true;
                    return;
                }
                if (!moved)
                {
                    stack.RemoveAt(stack.Count - 1);
                    done = done || stack.Count == 0;
                    continue;
                }
                wait = top.Current;
                if (wait is IEnumerator nested)
                {
                    stack.Add(nested);
                    continue;
                }
                if (wait is WaitForSeconds w) until = Time.timeD + w.seconds;
                return;
            }
        }
    }

    // Host side: plays Unity's part (scene load, frames). See the team contract.
    public static class Engine
    {
        internal sealed class Messages
        {
            internal System.Reflection.MethodInfo awake, start, update, triggerEnter, triggerStay;
            internal bool enterArg, stayArg;
        }

        internal sealed class Invocation
        {
            internal readonly MonoBehaviour owner;
            internal readonly string methodName;
            internal readonly double at;
            internal bool done;

            internal Invocation(MonoBehaviour owner, string methodName, double at)
            {
                this.owner = owner;
                this.methodName = methodName;
                this.at = at;
            }
        }

        const System.Reflection.BindingFlags Declared = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public
            | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
        static readonly Dictionary<Type, Messages> messages = new Dictionary<Type, Messages>();
        static readonly Dictionary<(Type, string, int), System.Reflection.MethodInfo> methods = new Dictionary<(Type, string, int), System.Reflection.MethodInfo>();
        static readonly Dictionary<Type, List<System.Reflection.FieldInfo>> refFields = new Dictionary<Type, List<System.Reflection.FieldInfo>>();
        internal static bool playing;
        internal static int frameCount;
        static bool dirty;

        public static IEnumerable<GameObject> AllObjects
        {
            get
            {
                for (int i = 0; i < objects.Count; i++)
                    if (!objects[i].destroyed) yield return objects[i];
            }
        }

        public static void Reset()
        {
            foreach (GameObject go in objects) DestroyTree(go);
            objects.Clear();
            behaviours.Clear();
            pendingStart.Clear();
            coroutines.Clear();
            invokes.Clear();
            Collider2D.Reset();
            Input.Reset();
            Time.Reset();
            Application.QuitRequested = false;
            playing = false;
            dirty = false;
        }

        public static void LoadScene()
        {
            playing = true;
            for (int i = 0; i < objects.Count; i++)
                if (objects[i].activeInHierarchy) AwakeObject(objects[i]);
            RunStarts();
        }

        public static void Frame()
        {
            frameCount++;
            Time.Advance();
            Input.BeginFrame();
            RunStarts();
            int n = behaviours.Count;
            for (int i = 0; i < n; i++)
            {
                MonoBehaviour b = behaviours[i];
                if (b.msgs.update != null && b.started && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy)
                    Call(b, b.msgs.update, null);
            }
            n = coroutines.Count;
            for (int i = 0; i < n; i++)
                if (coroutines[i].Ready()) coroutines[i].Step();
            coroutines.RemoveAll(c => c.done);
            n = invokes.Count;
            for (int i = 0; i < n; i++)
            {
                Invocation v = invokes[i];
                if (v.done || Time.timeD < v.at - 1e-6) continue;
                v.done = true;
                if (v.owner.destroyed) continue;
                System.Reflection.MethodInfo m = FindMethod(v.owner.GetType(), v.methodName, 0);
                if (m == null) Debug.LogError("Trying to Invoke method: " + v.owner.GetType().Name + "." + v.methodName + " couldn't be called.");
                else Call(v.owner, m, null);
            }
            invokes.RemoveAll(v => v.done);
            Collider2D.Step();
            Input.EndFrame();
            if (dirty)
            {
                dirty = false;
                objects.RemoveAll(o => o.destroyed);
                behaviours.RemoveAll(b => b.destroyed);
                Collider2D.RemoveDestroyed();
            }
        }

        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds * 60);
            for (int i = 0; i < frames; i++) Frame();
        }

        internal static void Register(Component c)
        {
            if (c is MonoBehaviour mb)
            {
                mb.msgs = MessagesOf(mb.GetType());
                behaviours.Add(mb);
            }
            else if (c is Collider2D col) Collider2D.Add(col);
        }

        internal static void Awaken(MonoBehaviour mb)
        {
            mb.awoken = true;
            if (mb.msgs.awake != null) Call(mb, mb.msgs.awake, null);
            pendingStart.Add(mb);
        }

        static void AwakeObject(GameObject go)
        {
            List<Component> cs = go.components;
            for (int i = 0; i < cs.Count && go.activeInHierarchy; i++)
                if (cs[i] is MonoBehaviour mb && !mb.awoken) Awaken(mb);
        }

        // Awakes every behaviour not yet awoken in this object and its active children.
        internal static void AwakenTree(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            AwakeObject(go);
            List<Transform> children = go.transform.children;
            for (int i = 0; i < children.Count; i++) AwakenTree(children[i].gameObject);
        }

        // Start once, before the first Update, for behaviours that are enabled and active.
        static void RunStarts()
        {
            int w = 0;
            for (int i = 0; i < pendingStart.Count; i++)
            {
                MonoBehaviour b = pendingStart[i];
                if (b.destroyed) continue;
                if (!b.enabled || !b.gameObject.activeInHierarchy)
                {
                    pendingStart[w++] = b;
                    continue;
                }
                b.started = true;
                if (b.msgs.start != null) Call(b, b.msgs.start, null);
            }
            pendingStart.RemoveRange(w, pendingStart.Count - w);
        }

        internal static void StopInactive()
        {
            foreach (Coroutine c in coroutines)
                if (!c.done && !c.owner.gameObject.activeInHierarchy) c.done = true;
        }

        internal static void DestroyTree(GameObject go)
        {
            dirty = true;
            go.destroyed = true;
            foreach (Component c in go.components)
            {
                c.destroyed = true;
                if (c is Transform t)
                    foreach (Transform child in t.children) DestroyTree(child.gameObject);
            }
        }

        // Calls a game method; an exception is logged and play goes on, as in Unity.
        internal static object Call(object target, System.Reflection.MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(target, args);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            return null;
        }

        // A method of that name declared in the game's class or its bases up to MonoBehaviour, public or
        // private; one with argCount parameters is preferred. Cached per type.
        internal static System.Reflection.MethodInfo FindMethod(Type type, string name, int argCount)
        {
            System.Reflection.MethodInfo found;
            if (methods.TryGetValue((type, name, argCount), out found)) return found;
            for (Type k = type; k != null && k != typeof(MonoBehaviour) && found == null; k = k.BaseType)
                foreach (System.Reflection.MethodInfo m in k.GetMethods(Declared))
                {
                    if (m.Name != name || m.GetParameters().Length > 1) continue;
                    if (m.GetParameters().Length == argCount) { found = m; break; }
                    if (found == null) found = m;
                }
            methods[(type, name, argCount)] = found;
            return found;
        }

        static Messages MessagesOf(Type type)
        {
            Messages msgs;
            if (messages.TryGetValue(type, out msgs)) return msgs;
            // Only these five messages are looked up, so the frame loop never sends OnEnable,
            // OnDisable, OnDestroy, LateUpdate or FixedUpdate, all of which Unity calls on its
            // own.
            msgs = new Messages
            {
                awake = FindMethod(type, "Awake", 0),
                start = FindMethod(type, "Start", 0),
                update = FindMethod(type, "Update", 0),
                triggerEnter = FindMethod(type, "OnTriggerEnter2D", 1),
                triggerStay = FindMethod(type, "OnTriggerStay2D", 1)
            };
            msgs.enterArg = msgs.triggerEnter?.GetParameters().Length == 1;
            msgs.stayArg = msgs.triggerStay?.GetParameters().Length == 1;
            messages[type] = msgs;
            return msgs;
        }

        // Instantiate's second pass: references to copied objects point to the copies; arrays and lists are copied.
        internal static void Remap(Object o, Dictionary<Object, Object> map)
        {
            foreach (System.Reflection.FieldInfo f in RefFields(o.GetType()))
            {
                object v = f.GetValue(o);
                object n = RemapValue(v, map);
                if (!ReferenceEquals(v, n)) f.SetValue(o, n);
            }
        }

        static object RemapValue(object v, Dictionary<Object, Object> map)
        {
            if (v is Object uo) return map.TryGetValue(uo, out Object copy) ? copy : v;
            if (v is Array a && a.Rank == 1)
            {
                Array c = (Array)a.Clone();
                if (!a.GetType().GetElementType().IsValueType)
                    for (int i = 0; i < c.Length; i++) c.SetValue(RemapValue(c.GetValue(i), map), i);
                return c;
            }
            if (v is IList list && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                IList c = (IList)Activator.CreateInstance(v.GetType());
                foreach (object e in list) c.Add(RemapValue(e, map));
                return c;
            }
            return v;
        }

        static List<System.Reflection.FieldInfo> RefFields(Type type)
        {
            List<System.Reflection.FieldInfo> list;
            if (refFields.TryGetValue(type, out list)) return list;
            list = new List<System.Reflection.FieldInfo>();
            for (Type k = type; k != null; k = k.BaseType)
                foreach (System.Reflection.FieldInfo f in k.GetFields(Declared))
                    if (!f.FieldType.IsValueType && f.FieldType != typeof(string)) list.Add(f);
            refFields[type] = list;
            return list;
        }
    }
}
