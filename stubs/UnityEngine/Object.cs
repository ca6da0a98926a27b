// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour). Not the engine: a plain reimplementation of the documented behaviour that this
// project's scripts call, driven frame by frame by Engine.Step.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";
        internal bool destroyed;

        public string name
        {
            get { var c = this as Component; return c != null && c.owner != null ? c.owner.objectName : objectName; }
            set { var c = this as Component; if (c != null && c.owner != null) c.owner.objectName = value; else objectName = value; }
        }

        /// <summary>Destroys the object at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (!ReferenceEquals(obj, null)) Engine.MarkDestroy(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).transform.root.gameObject.dontDestroy = true;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return Cloner.Clone(original);
        }

        /// <summary>Components of the active scene objects, disabled ones included; prefabs are skipped.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var found = new List<T>();
            foreach (var go in Engine.SceneObjects())
            {
                if (!go.activeInHierarchy) continue;
                // Only components are searched, so FindObjectsOfType<GameObject> comes back empty
                // here, unlike Unity, which returns the active GameObjects.
                foreach (var c in go.components)
                {
                    if (c is T t) found.Add(t);
                }
            }
            return found.ToArray();
        }

        static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override string ToString()
        {
            return name;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeFlag = true;
        internal bool dontDestroy;
        internal bool isPrefabRoot;
        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new RectTransform();
            transform.owner = this;
            components.Add(transform);
            Engine.Register(this);
        }

        public bool activeSelf { get { return activeFlag; } }

        public bool activeInHierarchy
        {
            get { return activeFlag && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        internal bool IsPrefab { get { return transform.root.gameObject.isPrefabRoot; } }

        public void SetActive(bool value)
        {
            if (activeFlag == value) return;
            bool was = activeInHierarchy;
            activeFlag = value;
            Engine.ActiveChanged(this, was);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.owner = this;
            components.Add(c);
            Engine.ComponentAdded(c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (var c in components)
            {
                if (!c.destroyed && c is T t) return t;
            }
            return default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var found = new List<T>();
            Collect(this, includeInactive, found);
            return found.ToArray();
        }

        static void Collect<T>(GameObject go, bool includeInactive, List<T> found)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            foreach (var c in go.components)
            {
                if (!c.destroyed && c is T t) found.Add(t);
            }
            foreach (var child in go.transform.children.ToArray())
            {
                Collect(child.gameObject, includeInactive, found);
            }
        }
    }

    public class Component : Object
    {
        internal GameObject owner;
        internal bool awoken;
        internal bool started;

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        /// <summary>
        /// Read-only in this stub; Unity's Component.tag can also be set, and setting it changes
        /// the GameObject's tag.
        /// </summary>
        public string tag { get { return owner.tag; } }

        public T GetComponent<T>() { return owner.GetComponent<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return owner.GetComponentsInChildren<T>(includeInactive); }

        /// <summary>Engine hook for components that stop working when disabled (AudioSource).</summary>
        internal virtual void Silence()
        {
        }
    }

    public class Behaviour : Component
    {
        bool enabledFlag = true;

        public bool enabled
        {
            get { return enabledFlag; }
            set
            {
                if (enabledFlag == value) return;
                enabledFlag = value;
                if (!value) Silence();
                if (awoken && owner.activeInHierarchy && !owner.IsPrefab)
                {
                    Engine.Send(this, value ? "OnEnable" : "OnDisable");
                }
            }
        }

        public bool isActiveAndEnabled { get { return enabledFlag && owner.activeInHierarchy; } }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string methodName;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Calls the method by name after the given seconds of scaled time.</summary>
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Pending { target = this, method = methodName, remaining = time });
        }

        public Coroutine StartCoroutine(string methodName)
        {
            var routine = (IEnumerator)Engine.Send(this, methodName);
            return Engine.StartRoutine(this, routine, methodName);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartRoutine(this, routine, null);
        }

        public void StopCoroutine(string methodName)
        {
            Engine.routines.RemoveAll(r => r.owner == this && r.methodName == methodName);
        }

        public void StopCoroutine(Coroutine routine)
        {
            Engine.routines.Remove(routine);
        }
    }
}
