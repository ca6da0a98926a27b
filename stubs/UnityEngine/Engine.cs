// Stand-in for the Unity player loop. Not part of Unity's API: the host (the example's console
// start, and the tests) registers a builder per scene, then advances the game one frame per Step.
// It keeps Unity's order: Awake/OnEnable when a component comes alive, Start before the first
// Update, FixedUpdate per 0.02 s of scaled time, Update, Invoke and coroutines, then at the end of
// the frame the destroyed objects go and a requested scene is loaded.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Pending
        {
            public MonoBehaviour target;
            public string method;
            public float remaining;
        }

        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Component> waitingAwake = new List<Component>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static readonly List<Pending> invokes = new List<Pending>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static string pendingScene;
        internal static string activeScene = "";
        internal static bool quitRequested;
        static int deferDepth;
        static float fixedTime;

        public static bool QuitRequested { get { return quitRequested; } }

        public static void RegisterScene(string sceneName, Action build)
        {
            builders[sceneName] = build;
        }

        /// <summary>A prefab: an asset that gets no messages, is not found and survives scene loads.</summary>
        public static GameObject Prefab(string name)
        {
            var go = new GameObject(name);
            go.isPrefabRoot = true;
            return go;
        }

        /// <summary>The root objects of the scene (and the ones kept across loads), in creation order.</summary>
        public static List<GameObject> Roots()
        {
            return objects.FindAll(go => !go.destroyed && go.transform.parent == null && !go.isPrefabRoot);
        }

        public static void SetTilt(float x)
        {
            Input.acceleration = new Vector3(x, 0, 0);
        }

        public static void SetAxis(string axisName, float value)
        {
            Input.axes[axisName] = value;
        }

        /// <summary>Reports a focus change of the application window.</summary>
        public static void Focus(bool hasFocus)
        {
            foreach (var c in LiveComponents())
            {
                if (c is MonoBehaviour) Send(c, "OnApplicationFocus", hasFocus);
            }
        }

        /// <summary>Forgets every object and pending call, so a test starts from an empty player.</summary>
        public static void Reset()
        {
            foreach (var go in objects)
            {
                go.destroyed = true;
                foreach (var c in go.components) c.destroyed = true;
            }
            objects.Clear();
            waitingAwake.Clear();
            toDestroy.Clear();
            invokes.Clear();
            routines.Clear();
            Input.axes.Clear();
            Input.acceleration = Vector3.zero;
            pendingScene = null;
            activeScene = "";
            quitRequested = false;
            deferDepth = 0;
            fixedTime = 0;
            Time.timeScale = 1f;
        }

        /// <summary>Runs one frame of the given unscaled length.</summary>
        public static void Step(float frameSeconds = 0.02f)
        {
            Time.frameTime = frameSeconds;

            foreach (var c in LiveComponents())
            {
                var b = c as MonoBehaviour;
                if (b != null && b.enabled && b.awoken && !b.started && Alive(b))
                {
                    b.started = true;
                    // A Start that returns IEnumerator is not run as a coroutine here: calling it
                    // only creates the enumerator, and Send's result is dropped. Unity starts such
                    // a Start as a coroutine.
                    Send(b, "Start");
                }
            }

            fixedTime += Time.deltaTime;
            while (fixedTime >= Time.fixedDeltaTime - 1e-5f)
            {
                fixedTime -= Time.fixedDeltaTime;
                Time.inFixedStep = true;
                Broadcast("FixedUpdate");
                Time.inFixedStep = false;
            }

            // Step broadcasts no LateUpdate, which Unity sends each frame after Update.
            Broadcast("Update");

            foreach (var p in invokes.ToArray())
            {
                if (p.target == null)
                {
                    invokes.Remove(p);
                    continue;
                }
                p.remaining -= Time.deltaTime;
                if (p.remaining <= 0f && invokes.Remove(p))
                {
                    Send(p.target, p.method);
                }
            }

            foreach (var r in routines.ToArray())
            {
                if (!routines.Contains(r)) continue;
                if (r.owner == null || !r.owner.gameObject.activeInHierarchy)
                {
                    routines.Remove(r);
                    continue;
                }
                if (!Resume(r)) routines.Remove(r);
            }

            EndOfFrame();
        }

        /// <summary>Runs frames of 0.02 s for the given seconds of unscaled time.</summary>
        public static void Run(float seconds)
        {
            for (float t = 0; t < seconds - 1e-4f; t += 0.02f)
            {
                Step();
                if (quitRequested) return;
            }
        }

        /// <summary>Destroys what was marked; then loads a requested scene, whose objects destroyed in Awake never start.</summary>
        static void EndOfFrame()
        {
            DestroyMarked();
            if (pendingScene == null) return;

            string sceneName = pendingScene;
            pendingScene = null;
            foreach (var go in Roots())
            {
                if (!go.dontDestroy) DestroyNow(go);
            }
            DestroyMarked();
            Action build;
            if (!builders.TryGetValue(sceneName, out build))
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            activeScene = sceneName;
            deferDepth++;
            build();
            EndDefer();
            DestroyMarked();
        }

        static void DestroyMarked()
        {
            while (toDestroy.Count > 0)
            {
                var o = toDestroy[0];
                toDestroy.RemoveAt(0);
                DestroyNow(o);
            }
        }

        internal static void BeginDefer()
        {
            deferDepth++;
        }

        /// <summary>Awakes the components that waited for a builder or a clone to finish.</summary>
        internal static void EndDefer()
        {
            if (--deferDepth > 0) return;
            var waiting = waitingAwake.ToArray();
            waitingAwake.Clear();
            foreach (var c in waiting)
            {
                if (!c.awoken && Alive(c) && c.owner.activeInHierarchy) Awaken(c);
            }
        }

        internal static void Register(GameObject go)
        {
            objects.Add(go);
        }

        internal static IEnumerable<GameObject> SceneObjects()
        {
            foreach (var go in objects.ToArray())
            {
                if (!go.destroyed && !go.IsPrefab) yield return go;
            }
        }

        static List<Component> LiveComponents()
        {
            var list = new List<Component>();
            foreach (var go in SceneObjects())
            {
                if (go.activeInHierarchy) list.AddRange(go.components);
            }
            return list;
        }

        static bool Alive(Component c)
        {
            return !c.destroyed && !c.owner.destroyed && !c.owner.IsPrefab;
        }

        static void Broadcast(string message)
        {
            foreach (var c in LiveComponents())
            {
                var b = c as MonoBehaviour;
                if (b != null && b.enabled && b.started && Alive(b) && b.owner.activeInHierarchy) Send(b, message);
            }
        }

        internal static void ComponentAdded(Component c)
        {
            if (deferDepth > 0) waitingAwake.Add(c);
            else if (!c.owner.IsPrefab && c.owner.activeInHierarchy) Awaken(c);
        }

        static void Awaken(Component c)
        {
            c.awoken = true;
            Send(c, "Awake");
            var b = c as Behaviour;
            if (b != null && b.enabled && Alive(b) && b.owner.activeInHierarchy) Send(b, "OnEnable");
        }

        /// <summary>Sends the activation messages after an object's activeInHierarchy may have changed.</summary>
        internal static void ActiveChanged(GameObject go, bool wasActive)
        {
            bool now = go.activeInHierarchy;
            if (now == wasActive || go.IsPrefab) return;
            foreach (var c in go.GetComponentsInChildren<Component>(true))
            {
                if (!ChainActive(c.owner, go)) continue;
                if (now)
                {
                    if (!c.awoken)
                    {
                        if (deferDepth == 0) Awaken(c);
                    }
                    else if (c is Behaviour b && b.enabled) Send(b, "OnEnable");
                }
                else if (c.awoken)
                {
                    c.Silence();
                    if (c is Behaviour b && b.enabled) Send(b, "OnDisable");
                    routines.RemoveAll(r => r.owner == c);
                }
            }
        }

        /// <summary>True when every object from child up to (not including) top is activeSelf.</summary>
        static bool ChainActive(GameObject child, GameObject top)
        {
            for (var t = child.transform; t.gameObject != top; t = t.parent)
            {
                if (!t.gameObject.activeSelf) return false;
            }
            return true;
        }

        internal static void MarkDestroy(Object o)
        {
            if (!o.destroyed && !toDestroy.Contains(o)) toDestroy.Add(o);
        }

        static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            // Only GameObjects can be destroyed here. A Component given to MarkDestroy throws an
            // InvalidCastException when the frame ends, whereas Unity's Destroy removes just that
            // component from its object.
            var go = (GameObject)o;
            bool active = go.activeInHierarchy;
            var tree = go.GetComponentsInChildren<Transform>(true);
            foreach (var c in go.GetComponentsInChildren<Component>(true))
            {
                Retire(c, active && c.owner.activeInHierarchy);
            }
            foreach (var child in tree)
            {
                child.gameObject.destroyed = true;
                objects.Remove(child.gameObject);
            }
            if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
        }

        static void Retire(Component c, bool active)
        {
            if (c.destroyed) return;
            if (c.awoken && !c.owner.IsPrefab)
            {
                if (active && c is Behaviour b && b.enabled) Send(b, "OnDisable");
                Send(c, "OnDestroy");
            }
            c.Silence();
            c.destroyed = true;
            invokes.RemoveAll(p => ReferenceEquals(p.target, c));
            routines.RemoveAll(r => ReferenceEquals(r.owner, c));
        }

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            var r = new Coroutine { owner = owner, routine = routine, methodName = methodName };
            if (routine != null && Resume(r)) routines.Add(r);
            return r;
        }

        static bool Resume(Coroutine r)
        {
            try
            {
                // The engine moves each routine one step per frame and never reads what it yields.
                // Unity instead waits on a yielded WaitForSeconds, WaitForFixedUpdate or nested
                // coroutine before resuming.
                return r.routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogError(e.ToString());
                return false;
            }
        }

        static MethodInfo Find(Type type, string name)
        {
            MethodInfo m;
            if (methods.TryGetValue((type, name), out m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
            {
                foreach (var candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (candidate.Name == name && candidate.GetParameters().Length <= 1 && (m == null || candidate.GetParameters().Length == 0)) m = candidate;
                }
            }
            methods[(type, name)] = m;
            return m;
        }

        /// <summary>Calls a message by name, private methods too, as Unity does; an exception is logged, not thrown.</summary>
        internal static object Send(Component target, string message, object arg = null)
        {
            var m = Find(target.GetType(), message);
            if (m == null) return null;
            try
            {
                return m.Invoke(target, m.GetParameters().Length == 1 ? new[] { arg } : null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException.ToString());
                return null;
            }
        }
    }
}
