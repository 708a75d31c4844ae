// Stand-in for UnityEngine.GameObject: a named node of the scene with its Transform, components and active state.
// The placeholder rule: a GameObject made for an asset or scene path that no file holds is a placeholder; on it a
// missing child asked for by name or index and a missing component asked for with GetComponent are made blank on demand
// (a placeholder prefab first gets the structure PlaceholderLayouts names for it).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_kComponents = new List<Component>();
        internal bool m_bActiveSelf = true;
        internal bool m_bPlaceholder;
        internal bool m_bLaidOut;
        internal bool m_bAsset;
        private Transform m_kTransform;

        public string tag { get; set; } = "Untagged";

        public GameObject(string name) : this(name, false, false) { }

        internal GameObject(string name, bool asset, bool placeholder)
        {
            this.name = name;
            m_bAsset = asset;
            m_bPlaceholder = placeholder;
            m_kTransform = new RectTransform();
            m_kTransform.m_kGameObject = this;
            m_kComponents.Add(m_kTransform);
            if (!asset) SceneRunner.AddRoot(this);
        }

        internal static GameObject NewPlaceholder(string name, bool asset)
        {
            return new GameObject(name, asset, true);
        }

        public Transform transform { get { return m_kTransform; } }
        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return m_bActiveSelf; } }

        internal bool activeInTree
        {
            get
            {
                Transform t = m_kTransform;
                while (t != null)
                {
                    if (!t.m_kGameObject.m_bActiveSelf) return false;
                    t = t.m_kParent;
                }
                return true;
            }
        }

        internal bool isInScene
        {
            get { return !m_bDestroyed && !m_kTransform.root.gameObject.m_bAsset; }
        }

        public bool activeInHierarchy { get { return isInScene && activeInTree; } }

        public void SetActive(bool value)
        {
            if (m_bActiveSelf == value) return;
            bool bWas = activeInHierarchy;
            m_bActiveSelf = value;
            bool bNow = activeInHierarchy;
            if (bWas != bNow) SceneRunner.ActivationChanged(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(Transform) || componentType == typeof(RectTransform)) return m_kTransform;
            Component c = (Component)Activator.CreateInstance(componentType, true);
            AttachComponent(c);
            return c;
        }

        internal void AttachComponent(Component c)
        {
            c.m_kGameObject = this;
            m_kComponents.Add(c);
            foreach (RequireComponent r in c.GetType().GetCustomAttributes(typeof(RequireComponent), true))
                if (FindComponent(r.m_kType) == null) AddComponent(r.m_kType);

            SceneRunner.ComponentAdded(c);
        }

        internal Component FindComponent(Type type)
        {
            foreach (Component c in m_kComponents)
                if (!c.m_bDestroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }

        internal Component FindOrPlaceholder(Type type)
        {
            Component c = FindComponent(type);
            if (c == null && m_bPlaceholder && !m_bDestroyed && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !type.IsInterface)
                c = AddComponent(type);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)FindOrPlaceholder(typeof(T)); }

        public Component GetComponent(Type type) { return FindOrPlaceholder(type); }

        /// <summary>The components of the type; on a placeholder that has none, one is added blank.</summary>
        public T[] GetComponents<T>()
        {
            List<T> kList = new List<T>();
            foreach (Component c in m_kComponents)
                if (!c.m_bDestroyed && c is T) kList.Add((T)(object)c);
            if (kList.Count == 0 && m_bPlaceholder)
            {
                Component c = FindOrPlaceholder(typeof(T));
                if (c != null) kList.Add((T)(object)c);
            }
            return kList.ToArray();
        }

        internal void CollectInChildren(Type type, bool includeInactive, List<Component> results)
        {
            if (!includeInactive && !activeInTree) return;
            foreach (Component c in m_kComponents)
                if (!c.m_bDestroyed && type.IsInstanceOfType(c)) results.Add(c);
            foreach (Transform child in m_kTransform.m_kChildren.ToArray())
                child.m_kGameObject.CollectInChildren(type, includeInactive, results);
        }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }

        public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }

        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            List<Component> kList = new List<Component>();
            CollectInChildren(type, includeInactive, kList);
            if (kList.Count > 0) return kList[0];
            return FindOrPlaceholder(type);
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        /// <summary>The components of the type here and below; on a placeholder that has none, one is added blank to it.</summary>
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<Component> kList = new List<Component>();
            CollectInChildren(typeof(T), includeInactive, kList);
            if (kList.Count == 0 && (includeInactive || activeInTree))
            {
                Component c = FindOrPlaceholder(typeof(T));
                if (c != null) kList.Add(c);
            }
            T[] result = new T[kList.Count];
            for (int i = 0; i < kList.Count; i++) result[i] = (T)(object)kList[i];
            return result;
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null); }

        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in m_kComponents.ToArray())
            {
                if (!(c is MonoBehaviour)) continue;
                System.Reflection.MethodInfo m = c.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
                if (m == null) continue;
                m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { value });
            }
        }

        /// <summary>The active GameObject at the path ("A/B/C", or a bare name anywhere); a scene path that no object holds
        /// is made as a blank placeholder, so screens built on the launch scene open.</summary>
        public static GameObject Find(string name)
        {
            GameObject go = SceneRunner.FindActive(name);
            if (go != null) return go;
            return SceneRunner.MakeScenePlaceholder(name);
        }
    }
}
