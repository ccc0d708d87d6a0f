// Stand-in for the Unity engine (UnityEngine): Object (null/bool semantics, Instantiate, Destroy, finding objects).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private string m_name = "";

        // A destroyed object equals null.
        internal bool destroyed;

        public string name
        {
            get
            {
                Component c = this as Component;
                if (c != null && c.m_gameObject != null) return c.m_gameObject.name;
                return m_name;
            }
            set
            {
                Component c = this as Component;
                if (c != null && c.m_gameObject != null) { c.m_gameObject.name = value; return; }
                m_name = value;
            }
        }

        public HideFlags hideFlags { get; set; }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = (object)x == null;
            bool yNull = (object)y == null;
            if (xNull && yNull) return true;
            if (yNull) return x.destroyed;
            if (xNull) return y.destroyed;
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public static implicit operator bool(Object exists)
        {
            return (object)exists != null && !exists.destroyed;
        }

        // ---- Instantiate ----

        public static Object Instantiate(Object original)
        {
            return Clone(original, false, default(Vector3), default(Quaternion));
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Clone(original, true, position, rotation);
        }

        private static Object Clone(Object original, bool placed, Vector3 position, Quaternion rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject go = original as GameObject;
            Component comp = original as Component;
            if (go == null && comp == null)
            {
                // Any other object is copied field by field, so the arrays, lists and other
                // references inside it stay shared between the clone and the original. Unity's
                // Instantiate gives the copy data of its own; a cloned Mesh, for example, gets its
                // own vertex and triangle arrays.
                Object copy = (Object)original.MemberwiseClone();
                copy.m_name = original.m_name + "(Clone)";
                copy.destroyed = false;
                return copy;
            }
            GameObject source = go != null ? go : comp.gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject root = CloneHierarchy(source, null, map);
            root.name = source.name + "(Clone)";
            Transform rt = root.transform;
            rt.m_localScale = source.transform.localScale;
            rt.m_localPosition = placed ? position : source.transform.position;
            rt.m_localRotation = placed ? rotation : source.transform.rotation;
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                Component from = pair.Key as Component;
                if (from != null && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
            }
            Engine.RefreshTree(root);
            return go != null ? root : map[comp];
        }

        private static GameObject CloneHierarchy(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject clone = new GameObject(source.name);
            clone.m_activeSelf = source.m_activeSelf;
            clone.m_tag = source.m_tag;
            clone.layer = source.layer;
            clone.hideFlags = source.hideFlags;
            map[source] = clone;
            Transform st = source.transform, ct = clone.transform;
            map[st] = ct;
            ct.m_localPosition = st.m_localPosition;
            ct.m_localRotation = st.m_localRotation;
            ct.m_localScale = st.m_localScale;
            if (parent != null)
            {
                ct.m_parent = parent;
                parent.m_children.Add(ct);
            }
            foreach (Component c in source.m_components)
            {
                if (c is Transform) continue;
                map[c] = clone.AddComponentInternal(c.GetType(), false);
            }
            foreach (Transform child in st.m_children.ToArray())
                CloneHierarchy(child.gameObject, ct, map);
            return clone;
        }

        // Shallow copy of every instance field, with references into the original hierarchy
        // pointed at the matching clone (arrays and lists are copied, their elements remapped).
        private static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            Behaviour fb = from as Behaviour;
            if (fb != null) ((Behaviour)to).m_enabled = fb.m_enabled;
            for (Type t = from.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour)
                 && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
            {
                // Every instance field is copied, including private fields without SerializeField,
                // and instances of plain classes are shared by reference. Unity's Instantiate
                // copies only serialized fields, leaves the others at their defaults, and gives
                // serializable class fields fresh copies.
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    f.SetValue(to, Remap(f.GetValue(from), map));
            }
        }

        private static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value == null) return null;
            Object o = value as Object;
            if (o != null)
            {
                Object mapped;
                return map.TryGetValue(o, out mapped) ? mapped : value;
            }
            Array arr = value as Array;
            if (arr != null)
            {
                Array copy = (Array)arr.Clone();
                if (!arr.GetType().GetElementType().IsValueType && arr.Rank == 1)
                    for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            Type vt = value.GetType();
            if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList copy = (IList)Activator.CreateInstance(vt, value);
                if (!vt.GetGenericArguments()[0].IsValueType)
                    for (int i = 0; i < copy.Count; i++) copy[i] = Remap(copy[i], map);
                return copy;
            }
            return value;
        }

        // ---- Destroy ----

        public static void Destroy(Object obj)
        {
            if (obj == null) return;
            Engine.QueueDestroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (obj == null) return;
            Engine.QueueDestroy(obj, t);
        }

        public static void DestroyImmediate(Object obj)
        {
            Engine.DestroyNow(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            if (target == null) return;
            GameObject go = target as GameObject;
            Component c = target as Component;
            if (go == null && c != null) go = c.gameObject;
            if (go != null) go.m_dontDestroyOnLoad = true;
        }

        // ---- Finding ----

        public static Object FindObjectOfType(Type type)
        {
            foreach (Object o in LiveObjectsOfType(type)) return o;
            return null;
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>(LiveObjectsOfType(type));
            Array result = Array.CreateInstance(typeof(Object).IsAssignableFrom(type) ? type : typeof(Object), found.Count);
            for (int i = 0; i < found.Count; i++) result.SetValue(found[i], i);
            return (Object[])result;
        }

        // Active, undestroyed objects of the type (each game object, then its components), in creation order.
        private static IEnumerable<Object> LiveObjectsOfType(Type type)
        {
            foreach (GameObject go in Engine.Objects())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) yield return go;
                foreach (Component c in go.m_components)
                    if (!c.destroyed && type.IsInstanceOfType(c)) yield return c;
            }
        }
    }
}
