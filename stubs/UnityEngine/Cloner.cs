// Stand-in for the engine's Instantiate: a deep copy of a GameObject hierarchy with its components' serialized state
// (public and [SerializeField] fields); references into the copied hierarchy point at the copies; event listeners
// added at run time are not copied.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    /// <summary>
    /// Copies an object as Instantiate does. An asset goes through CloneAsset. A GameObject tree,
    /// or a component's tree, is copied in two passes: first new objects and components are made,
    /// with each original mapped to its copy, then serialized fields are copied with references
    /// looked up in that map. The copy is hung under parent or made a root, each copied component
    /// is announced to SceneRunner, and the copy of what was asked for is returned.
    /// </summary>
    internal static class Cloner
    {
        static readonly object Skip = new object();

        internal static Object Clone(Object original, Transform parent)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject go = original as GameObject;
            Component comp = original as Component;
            if (go == null && comp == null)
            {
                Object copy = original.CloneAsset();
                copy.m_bDestroyed = false;
                copy.name = original.name + "(Clone)";
                return copy;
            }
            GameObject src = go ?? comp.gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject root = CopyTree(src, map);
            foreach (KeyValuePair<Object, Object> kv in map)
                if (kv.Key is Component && !(kv.Key is Transform)) CopyFields(kv.Key, kv.Value, map);
            root.name = src.name + "(Clone)";

            Transform rt = root.transform;
            foreach (GameObject g in SceneRunner.Walk(root)) g.m_bAsset = false;
            if (parent != null)
            {
                rt.m_kParent = parent;
                parent.m_kChildren.Add(rt);
            }
            else SceneRunner.AddRoot(root);
            foreach (GameObject g in SceneRunner.Walk(root))
                foreach (Component c in g.m_kComponents.ToArray())
                    if (!(c is Transform) && !c.m_bDestroyed) SceneRunner.ComponentAdded(c);
            return go != null ? (Object)root : map[comp];
        }

        static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
        {
            GameObject dst = new GameObject(src.name, true, src.m_bPlaceholder);
            map[src] = dst;
            dst.m_bActiveSelf = src.m_bActiveSelf;
            dst.m_bLaidOut = src.m_bLaidOut;
            dst.tag = src.tag;
            dst.hideFlags = src.hideFlags;
            RectTransform s = (RectTransform)src.transform, d = (RectTransform)dst.transform;
            map[s] = d;
            d.m_kLocalPosition = s.m_kLocalPosition;
            d.m_kLocalRotation = s.m_kLocalRotation;
            d.m_kLocalScale = s.m_kLocalScale;
            d.m_kAnchorMin = s.m_kAnchorMin;
            d.m_kAnchorMax = s.m_kAnchorMax;
            d.m_kPivot = s.m_kPivot;
            d.m_kSizeDelta = s.m_kSizeDelta;
            foreach (Component c in src.m_kComponents)
            {
                if (c is Transform || c.m_bDestroyed) continue;
                Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.m_kGameObject = dst;
                dst.m_kComponents.Add(n);
                map[c] = n;
            }
            foreach (Transform child in src.transform.m_kChildren)
            {
                if (child.m_bDestroyed) continue;
                GameObject cd = CopyTree(child.m_kGameObject, map);
                cd.transform.m_kParent = d;
                d.m_kChildren.Add(cd.transform);
            }
            return dst;
        }

        static bool IsSerialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) return false;
            return f.IsPublic || f.IsDefined(typeof(SerializeField), true);
        }

        static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
        {
            for (Type t = src.GetType(); t != null && t != typeof(Object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (!IsSerialized(f) || !Keeps(f.FieldType)) continue;
                    object v = CopyValue(f.GetValue(src), map, 0);
                    if (v != Skip) f.SetValue(dst, v);
                }
            }
        }

        /// <summary>Whether the engine keeps values of the type in a copy: plain values, engine objects, lists and arrays of
        /// such, and [Serializable] classes (not run-time event listeners, delegates or dictionaries).</summary>
        static bool Keeps(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsValueType || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && Keeps(t.GetElementType());
            // Unlike Unity, which does not serialize nested collections, a list or array whose
            // elements are lists or arrays is kept here.
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Keeps(t.GetGenericArguments()[0]);
            // Unlike Unity, which copies an event's persistent listeners, any UnityEvent field
            // stays as the copy's constructor left it.
            if (typeof(Events.UnityEventBase).IsAssignableFrom(t) || typeof(Delegate).IsAssignableFrom(t) || typeof(IEnumerable).IsAssignableFrom(t)) return false;
            return t.IsClass && t.IsDefined(typeof(SerializableAttribute), false);
        }

        static object CopyValue(object v, Dictionary<Object, Object> map, int depth)
        {
            if (v == null) return null;
            if (v is Object)
            {
                Object mapped;
                return map.TryGetValue((Object)v, out mapped) ? mapped : v;
            }
            Type t = v.GetType();
            if (!Keeps(t) || depth > 8) return Skip;
            if (t.IsValueType || v is string) return v;
            Array arr = v as Array;
            if (arr != null)
            {
                Array copy = (Array)arr.Clone();
                for (int i = 0; i < copy.Length; i++)
                {
                    object e = CopyValue(arr.GetValue(i), map, depth + 1);
                    copy.SetValue(e == Skip ? null : e, i);
                }
                return copy;
            }
            IList list = v as IList;
            if (list != null)
            {
                IList copy = (IList)Activator.CreateInstance(t);
                foreach (object e in list)
                {
                    object c = CopyValue(e, map, depth + 1);
                    copy.Add(c == Skip ? null : c);
                }
                return copy;
            }
            object obj = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(t, true) : RuntimeHelpers.GetUninitializedObject(t);
            for (Type bt = t; bt != null && bt != typeof(object); bt = bt.BaseType)
                foreach (FieldInfo f in bt.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (!IsSerialized(f) || !Keeps(f.FieldType)) continue;
                    object c = CopyValue(f.GetValue(v), map, depth + 1);
                    if (c != Skip) f.SetValue(obj, c);
                }
            return obj;
        }
    }
}
