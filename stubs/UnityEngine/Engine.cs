// Stand-in for the Unity engine (UnityEngine): scene objects, components and the frame loop.
// Nothing renders. Engine.Frame is this stand-in's own entry: it runs one frame of a given length.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Takes effect at the end of the frame, as in Unity.</summary>
        public static void Destroy(Object obj)
        {
            // Only destroyed GameObjects are handled at the end of the frame in this stub, so
            // destroying a component does nothing. In Unity this removes the component. Its
            // children are also not destroyed, unlike Unity.
            Engine.destroyed.Add(obj);
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        readonly List<MonoBehaviour> asleep = new List<MonoBehaviour>();

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; }

        /// <summary>Awake and OnEnable wait until the object is active.</summary>
        public void SetActive(bool value)
        {
            // Deactivating sends no OnDisable here, and reactivating sends OnEnable only to
            // behaviours that have never woken, unlike Unity, which sends OnDisable and OnEnable
            // on every change.
            activeSelf = value;
            if (value)
            {
                asleep.ForEach(Wake);
                asleep.Clear();
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            if (c is MonoBehaviour b)
            {
                if (activeSelf)
                    Wake(b);
                else
                    asleep.Add(b);
            }
            return c;
        }

        static void Wake(MonoBehaviour b)
        {
            b.awake = true;
            Engine.Send(b, "Awake");
            Engine.Send(b, "OnEnable");
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject Find(string name)
        {
            return scene.Find(g => g.name == name && g.activeSelf);
        }

        /// <summary>Calls the named message on every component that has it, as input, physics and
        /// the renderer do.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var c in components.ToList())
                Engine.Send(c, methodName, value == null ? new object[0] : new[] { value });
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component, IEnumerable
    {
        readonly List<Transform> children = new List<Transform>();

        public Vector3 position { get; set; }

        public void SetParent(Transform parent)
        {
            // This stub only adds the transform to the new parent's children. It leaves it listed
            // under any earlier parent, and position stays independent of the parent, unlike
            // Unity, which moves the child from its old parent to the new one.
            parent.children.Add(this);
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToList().GetEnumerator();
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake, started;

        /// <summary>Runs the routine up to its first yield at once, like Unity.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine(this, routine);
            Engine.coroutines.Add(c);
            if (!c.Step())
                Engine.coroutines.Remove(c);
            return c;
        }

        public void StopCoroutine(IEnumerator routine)
        {
            Engine.coroutines.RemoveAll(c => c.owner == this && c.routine == routine);
        }

        public void StopAllCoroutines()
        {
            Engine.coroutines.RemoveAll(c => c.owner == this);
        }
    }

    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal int frame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
            stack.Push(routine);
        }

        /// <summary>Resumes up to the next yield; false once the routine has ended. A yielded
        /// enumerator (CustomYieldInstruction among them) runs nested, one step a frame.</summary>
        internal bool Step()
        {
            frame = Time.frameCount;
            while (stack.Count > 0)
            {
                var e = stack.Peek();
                if (!e.MoveNext())
                {
                    stack.Pop();
                    continue;
                }
                wait = e.Current;
                if (wait is IEnumerator nested)
                {
                    stack.Push(nested);
                    wait = null;
                }
                return true;
            }
            return false;
        }
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public void Reset()
        {
        }
    }

    /// <summary>Waits in scaled time, so it stalls while Time.timeScale is 0.</summary>
    public class WaitForSeconds : CustomYieldInstruction
    {
        readonly float until;

        public WaitForSeconds(float seconds)
        {
            until = Time.time + seconds;
        }

        public override bool keepWaiting { get { return Time.time < until; } }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        readonly float until;

        public WaitForSecondsRealtime(float time)
        {
            until = Time.realtimeSinceStartup + time;
        }

        public override bool keepWaiting { get { return Time.realtimeSinceStartup < until; } }
    }

    public sealed class WaitForEndOfFrame
    {
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
        internal static float time;
        internal static int frameCount;
    }

    public static class Engine
    {
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Object> destroyed = new List<Object>();
        static readonly Dictionary<(Type, string, int), MethodInfo> messages = new Dictionary<(Type, string, int), MethodInfo>();

        /// <summary>One frame of the given length in real seconds: Start before a component's
        /// first Update, FixedUpdate, Update, coroutines, LateUpdate, OnGUI, end-of-frame
        /// coroutines, then destroyed objects get OnDestroy and leave the scene.</summary>
        public static void Frame(float seconds)
        {
            Time.frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.realtimeSinceStartup += seconds;
            var live = GameObject.scene.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
            foreach (var b in live.Where(b => !b.started))
            {
                b.started = true;
                Send(b, "Start");
            }
            // FixedUpdate runs exactly once per frame here, whatever the frame length. Unity runs
            // it zero or more times per frame on a fixed timestep.
            Broadcast(live, "FixedUpdate", "Update");
            RunCoroutines(false);
            Broadcast(live, "LateUpdate", "OnGUI");
            RunCoroutines(true);
            foreach (var g in destroyed.OfType<GameObject>().ToList())
                Remove(g);
            destroyed.Clear();
        }

        /// <summary>Empties the scene, as loading a new scene does.</summary>
        public static void Reset()
        {
            GameObject.scene.Clear();
            coroutines.Clear();
            destroyed.Clear();
            Time.timeScale = 1;
        }

        static void Broadcast(List<MonoBehaviour> live, params string[] names)
        {
            foreach (var name in names)
                foreach (var b in live)
                    Send(b, name);
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (var c in coroutines.ToList())
            {
                if (coroutines.Contains(c) && (c.wait is WaitForEndOfFrame) == endOfFrame && (endOfFrame || c.frame < Time.frameCount) && !c.Step())
                    coroutines.Remove(c);
            }
        }

        static void Remove(GameObject g)
        {
            foreach (var b in g.components.OfType<MonoBehaviour>())
            {
                b.StopAllCoroutines();
                if (b.awake)
                    Send(b, "OnDestroy");
            }
            GameObject.scene.Remove(g);
        }

        /// <summary>Unity finds messages by name, public or private.</summary>
        internal static void Send(object target, string name, params object[] args)
        {
            var key = (target.GetType(), name, args.Length);
            if (!messages.TryGetValue(key, out var m))
            {
                m = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
                messages[key] = m;
            }
            m?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
