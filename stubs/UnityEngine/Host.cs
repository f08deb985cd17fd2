// Stand-in for the Unity player (the host program, which does not run here): the one class for the host's
// controls that Unity has no API for. It keeps the live objects, runs frames (Start, Update, Invoke, coroutines,
// end-of-frame Destroy), presses keys for the next frame, builds scenes on LoadLevel, and forgets every object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>Scene builders: what a scene file would hold, built when Application.LoadLevel loads that name.</summary>
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static bool quitRequested;
        /// <summary>Everything written through Debug.Log, LogWarning and LogError.</summary>
        public static List<string> log = new List<string>();

        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Object> destroyQueue = new List<Object>();
        internal static List<Invocation> invokes = new List<Invocation>();
        internal static List<Routine> routines = new List<Routine>();
        internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        static Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();

        internal class Invocation { public MonoBehaviour owner; public string method; public float due; }
        internal class Routine { public MonoBehaviour owner; public IEnumerator body; public int frame; }

        public static void PressKey(KeyCode key)
        {
            pressed.Add(key);
        }

        public static void RunFrames(int count, float deltaTime = 1f / 60f)
        {
            for (int i = 0; i < count; i++)
            {
                Frame(deltaTime);
            }
        }

        static void Frame(float deltaTime)
        {
            keysDown = pressed;
            pressed = new HashSet<KeyCode>();
            Time.Advance(deltaTime);
            // Only Start and Update are sent each frame; Unity's player also sends FixedUpdate,
            // LateUpdate and other messages.
            foreach (MonoBehaviour b in Behaviours())
            {
                if (!b.started && Runs(b))
                {
                    b.started = true;
                    Call(b, "Start", null, false);
                }
            }
            foreach (MonoBehaviour b in Behaviours())
            {
                if (b.started && Runs(b))
                {
                    Call(b, "Update", null, false);
                }
            }
            foreach (Invocation i in invokes.ToArray())
            {
                if (Time.time >= i.due && invokes.Remove(i) && i.owner != null)
                {
                    Call(i.owner, i.method, null, false);
                }
            }
            foreach (Routine r in routines.ToArray())
            {
                if (r.owner == null || !r.owner.gameObject.activeInHierarchy)
                {
                    routines.Remove(r);
                }
                else if (r.frame != Time.frameCount)
                {
                    Step(r);
                }
            }
            keysDown.Clear();
            foreach (Object o in destroyQueue.ToArray())
            {
                DestroyNow(o);
            }
            destroyQueue.Clear();
        }

        /// <summary>Forgets every object, pending call and key; time starts again at zero with timeScale 1.</summary>
        public static void Reset()
        {
            foreach (GameObject g in objects)
            {
                g.destroyed = true;
                foreach (Component c in g.components)
                {
                    c.destroyed = true;
                }
            }
            objects.Clear();
            destroyQueue.Clear();
            invokes.Clear();
            routines.Clear();
            pressed.Clear();
            keysDown.Clear();
            scenes.Clear();
            log.Clear();
            quitRequested = false;
            Application.loadedLevelName = "";
            Time.Restart();
        }

        static bool Runs(MonoBehaviour b)
        {
            return b.enabled && !b.destroyed && b.gameObject.activeInHierarchy;
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject g in objects.ToArray())
            {
                foreach (Component c in g.components)
                {
                    if (c is MonoBehaviour b)
                    {
                        list.Add(b);
                    }
                }
            }
            return list;
        }

        internal static void Step(Routine r)
        {
            r.frame = Time.frameCount;
            // The yielded value is never read, so WaitForSeconds and every other yield wait one
            // frame, unlike Unity, which holds the coroutine for them.
            if (!r.body.MoveNext())
            {
                routines.Remove(r);
                return;
            }
            if (!routines.Contains(r))
            {
                routines.Add(r);
            }
        }

        /// <summary>Calls the message method found by name on the type or its base types, private ones included;
        /// with the value when it takes one parameter. Returns false when there is none.</summary>
        internal static bool Call(Component target, string name, object value, bool hasValue)
        {
            MethodInfo m = Find(target.GetType(), name, hasValue);
            if (m == null)
            {
                return false;
            }
            try
            {
                m.Invoke(target, m.GetParameters().Length == 1 ? new object[] { value } : null);
            }
            catch (TargetInvocationException e)
            {
                // A script's exception escapes RunFrames and ends the frame; Unity logs such an
                // exception and goes on with the other scripts.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            return true;
        }

        static MethodInfo Find(Type type, string name, bool hasValue)
        {
            if (methods.TryGetValue((type, name, hasValue), out MethodInfo found))
            {
                return found;
            }
            for (Type t = type; found == null && t != null && t != typeof(Component); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    int n = m.GetParameters().Length;
                    if (m.Name == name && n <= 1 && (found == null || n == (hasValue ? 1 : 0)))
                    {
                        found = m;
                    }
                }
            }
            methods[(type, name, hasValue)] = found;
            return found;
        }

        internal static void AwakeTree(GameObject g)
        {
            if (g.template || !g.activeInHierarchy)
            {
                return;
            }
            foreach (Component c in g.components.ToArray())
            {
                if (c is MonoBehaviour b && !b.awoken && !b.destroyed)
                {
                    b.awoken = true;
                    Call(b, "Awake", null, false);
                }
            }
            foreach (Transform child in g.transform.children.ToArray())
            {
                AwakeTree(child.gameObject);
            }
        }

        internal static void DestroyNow(Object o)
        {
            if (o is GameObject g)
            {
                if (g.destroyed)
                {
                    return;
                }
                foreach (Transform child in g.transform.children.ToArray())
                {
                    DestroyNow(child.gameObject);
                }
                foreach (Component c in g.components.ToArray())
                {
                    DestroyComponent(c);
                }
                g.destroyed = true;
                g.transform.SetParent(null, false);
                objects.Remove(g);
            }
            else if (o is Component c && !c.destroyed)
            {
                DestroyComponent(c);
                c.gameObject.components.Remove(c);
            }
        }

        static void DestroyComponent(Component c)
        {
            if (c.destroyed)
            {
                return;
            }
            c.destroyed = true;
            if (c is MonoBehaviour b && b.awoken)
            {
                Call(b, "OnDestroy", null, false);
            }
        }

        internal static void LoadScene(string name)
        {
            // The old scene is destroyed and the new one built at once, inside LoadLevel's caller;
            // Unity completes the load on a later frame.
            foreach (GameObject g in objects.ToArray())
            {
                if (g.transform.parent == null && !g.dontDestroy)
                {
                    DestroyNow(g);
                }
            }
            Application.loadedLevelName = name;
            if (scenes.TryGetValue(name, out Action build))
            {
                build();
            }
        }
    }
}
