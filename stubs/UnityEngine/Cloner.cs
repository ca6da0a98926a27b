// Stand-in for Unity's Object.Instantiate: copies a GameObject hierarchy and its components, the
// serialized fields (public or [SerializeField], of inspector types) copied, and references that
// point inside the original pointing at the matching object inside the clone. The clone's Awake
// runs after the copy is complete.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    static class Cloner
    {
        internal static T Clone<T>(T original) where T : Object
        {
            // Only a GameObject can be cloned here: a Component passed in throws when CopyTree
            // reads its name. Unity's Instantiate also takes a component, copies its whole object
            // and returns the matching component.
            var source = original as GameObject;
            var map = new Dictionary<Object, Object>();
            var pairs = new List<KeyValuePair<Component, Component>>();
            Engine.BeginDefer();
            var copy = CopyTree(source, map, pairs);
            copy.name = source.name + "(Clone)";
            foreach (var pair in pairs) CopyFields(pair.Key, pair.Value, map);
            foreach (var pair in pairs) Engine.ComponentAdded(pair.Value);
            Engine.EndDefer();
            return (T)map[original];
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            var copy = new GameObject(source.name);
            copy.tag = source.tag;
            copy.activeFlag = source.activeFlag;
            map[source] = copy;
            var st = (RectTransform)source.transform;
            var ct = (RectTransform)copy.transform;
            map[st] = ct;
            ct.localPosition = st.localPosition;
            ct.localEulerAngles = st.localEulerAngles;
            ct.localScale = st.localScale;
            ct.sizeDelta = st.sizeDelta;
            foreach (var c in source.components)
            {
                if (c is Transform || c.destroyed) continue;
                var nc = (Component)Activator.CreateInstance(c.GetType());
                nc.owner = copy;
                copy.components.Add(nc);
                if (c is Behaviour b) ((Behaviour)nc).enabled = b.enabled;
                map[c] = nc;
                pairs.Add(new KeyValuePair<Component, Component>(c, nc));
            }
            foreach (var child in source.transform.children)
            {
                var cc = CopyTree(child.gameObject, map, pairs);
                cc.transform.parentLink = ct;
                ct.children.Add(cc.transform);
            }
            return copy;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (var t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                bool engineType = t.Namespace != null && t.Namespace.StartsWith("UnityEngine");
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || !Serializable(f.FieldType)) continue;
                    if (!engineType && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
        }

        /// <summary>
        /// Unity copies more types than this check allows. List&lt;T&gt;, [Serializable] classes
        /// and structs, Quaternion, Vector4 and Rect fields are left out here, so they keep the
        /// values their initializers or constructor set.
        /// </summary>
        static bool Serializable(Type t)
        {
            if (t.IsArray) return Serializable(t.GetElementType());
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(Vector2) || t == typeof(Vector3)
                || t == typeof(Color) || typeof(Object).IsAssignableFrom(t);
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            var o = value as Object;
            if (!ReferenceEquals(o, null))
            {
                Object mapped;
                return map.TryGetValue(o, out mapped) ? mapped : o;
            }
            var array = value as Array;
            if (array != null)
            {
                var copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) copy.SetValue(Remap(array.GetValue(i), map), i);
                return copy;
            }
            return value;
        }
    }
}
