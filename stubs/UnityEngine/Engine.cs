// Stand-in for the Unity player: loads a level built by a registered function and runs its steps,
// and a small driver that sends the clicks, taps and touches a device would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        private class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int wake;
        }

        /// <summary>
        /// The functions that build each level, by build index.
        /// </summary>
        public static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();

        public static readonly List<GameObject> objects = new List<GameObject>();

        internal static readonly List<KeyValuePair<Object, int>> doomed = new List<KeyValuePair<Object, int>>();

        internal static int frame;

        private static readonly List<Routine> routines = new List<Routine>();

        private static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();

        internal static int Frames(float seconds)
        {
            return (int)Math.Ceiling(seconds / Time.deltaTime - 0.001);
        }

        /// <summary>
        /// Destroys every scene object, builds the level, then enables what is active.
        /// </summary>
        public static void LoadLevel(int index)
        {
            objects.Clear();
            routines.Clear();
            doomed.Clear();
            Physics2D.touching.Clear();
            levels[index]();
            foreach (GameObject o in objects.ToArray())
            {
                if (o.activeInHierarchy)
                {
                    Broadcast(o, "OnEnable");
                }
            }
        }

        /// <summary>
        /// One 0.02 s step: Start, FixedUpdate, physics, Update, coroutines, then destroys.
        /// </summary>
        public static void Step()
        {
            frame++;
            StartNew();
            Broadcast("FixedUpdate");
            Physics2D.Simulate();
            Broadcast("Update");
            foreach (Routine r in routines.Where(r => r.wake <= frame).ToArray())
            {
                if (routines.Contains(r))
                {
                    Resume(r);
                }
            }
            foreach (KeyValuePair<Object, int> d in doomed.Where(d => d.Value <= frame).ToArray())
            {
                doomed.Remove(d);
                Component component = d.Key as Component;
                if (component != null)
                {
                    component.gameObject.components.Remove(component);
                    continue;
                }
                foreach (GameObject o in objects.Where(o => o.IsUnder((GameObject)d.Key)).ToArray())
                {
                    StopCoroutines(o);
                    objects.Remove(o);
                }
            }
        }

        /// <summary>
        /// Start, once, for the live components that have not had it.
        /// </summary>
        private static void StartNew()
        {
            foreach (Component c in Live<Component>().Where(c => !c.started))
            {
                c.started = true;
                Send(c, "Start");
            }
        }

        public static void Run(float seconds)
        {
            for (int i = Frames(seconds); i > 0; i--)
            {
                Step();
            }
        }

        internal static List<T> Live<T>()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();
        }

        private static void Broadcast(string message)
        {
            foreach (Component c in Live<Component>())
            {
                if (c.gameObject.activeInHierarchy)
                {
                    Send(c, message);
                }
            }
        }

        internal static void Broadcast(GameObject o, string message, params object[] args)
        {
            foreach (Component c in o.components.ToArray())
            {
                Send(c, message, args);
            }
        }

        /// <summary>
        /// Calls the message by name on the component's type, private or public, where it has one.
        /// </summary>
        private static void Send(Component c, string message, params object[] args)
        {
            string key = c.GetType().FullName + "." + message;
            MethodInfo method;
            if (!messages.TryGetValue(key, out method))
            {
                method = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                messages[key] = method;
            }
            if (method != null)
            {
                method.Invoke(c, args);
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Resume(routine);
        }

        private static void Resume(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            routine.wake = frame + (wait == null ? 1 : Frames(wait.seconds));
        }

        internal static void StopCoroutines(GameObject o)
        {
            routines.RemoveAll(r => r.owner.gameObject == o);
        }

        private static GameObject Named(string name)
        {
            GameObject o = GameObject.Find(name);
            if (o == null)
            {
                throw new ArgumentException("no active object named " + name);
            }
            return o;
        }

        /// <summary>
        /// A UI button's click: calls method(arg) on the components of the active object named so,
        /// with arg converted to the parameter's type. As in a frame, new components have had Start.
        /// </summary>
        public static void Click(string objectName, string method, string arg)
        {
            StartNew();
            bool found = false;
            foreach (Component c in Named(objectName).components.ToArray())
            {
                MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public);
                if (m != null)
                {
                    object[] args = m.GetParameters().Select(p => Convert.ChangeType(arg, p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
                    m.Invoke(c, args);
                    found = true;
                }
            }
            if (!found)
            {
                throw new ArgumentException(objectName + " has no method " + method);
            }
        }

        /// <summary>
        /// A mouse press on the object: OnMouseDown.
        /// </summary>
        public static void Tap(string objectName)
        {
            StartNew();
            Broadcast(Named(objectName), "OnMouseDown");
        }

        /// <summary>
        /// A finger down at a screen pixel for one step.
        /// </summary>
        public static void Touch(float x, float y)
        {
            Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(x, y) } };
            Step();
            Input.touches = new Touch[0];
        }
    }
}
