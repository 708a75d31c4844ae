// Stand-in for UnityEngine.GameObject: a named node of the scene with its Transform, components and active state.
// The placeholder rule: a GameObject made for an asset or scene path that no file holds is a placeholder; on it a
// missing child asked for by name or index and a missing component asked for with GetComponent are made blank on demand.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_kComponents = new List<Component>();
        internal bool m_bActiveSelf = true;
        internal bool m_bPlaceholder;
        internal bool m_bAsset;
        private Transform m_kTransform;

        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public bool isStatic { get; set; }

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, false, false) { }

        public GameObject(string name, params Type[] components) : this(name, false, false)
        {
            foreach (Type t in components) AddComponent(t);
        }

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

        [Obsolete] public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

        public void SetActive(bool value)
        {
            if (m_bActiveSelf == value) return;
            bool bWas = activeInHierarchy;
            m_bActiveSelf = value;
            bool bNow = activeInHierarchy;
            if (bWas != bNow) SceneRunner.ActivationChanged(this, bNow);
        }

        public bool CompareTag(string tag) { return this.tag == tag; }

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
            foreach (object a in c.GetType().GetCustomAttributes(typeof(RequireComponent), true))
            {
                Type req = ((RequireComponent)a).m_Type0;
                if (req != null && !req.IsAbstract && FindComponent(req) == null) AddComponent(req);
            }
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

        public Component GetComponent(string type)
        {
            foreach (Component c in m_kComponents)
                if (!c.m_bDestroyed && c.GetType().Name == type) return c;
            return null;
        }

        public bool TryGetComponent<T>(out T component)
        {
            component = (T)(object)FindComponent(typeof(T));
            return component != null;
        }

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

        public void GetComponents<T>(List<T> results)
        {
            results.Clear();
            results.AddRange(GetComponents<T>());
        }

        public Component[] GetComponents(Type type)
        {
            List<Component> kList = new List<Component>();
            foreach (Component c in m_kComponents)
                if (!c.m_bDestroyed && type.IsInstanceOfType(c)) kList.Add(c);
            if (kList.Count == 0 && m_bPlaceholder)
            {
                Component c = FindOrPlaceholder(type);
                if (c != null) kList.Add(c);
            }
            return kList.ToArray();
        }

        internal List<T> ExistingComponents<T>()
        {
            List<T> kList = new List<T>();
            foreach (Component c in m_kComponents)
                if (!c.m_bDestroyed && c is T) kList.Add((T)(object)c);
            return kList;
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

        public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }

        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            List<Component> kList = new List<Component>();
            CollectInChildren(type, includeInactive, kList);
            if (kList.Count > 0) return kList[0];
            return FindOrPlaceholder(type);
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<Component> kList = new List<Component>();
            CollectInChildren(typeof(T), includeInactive, kList);
            T[] result = new T[kList.Count];
            for (int i = 0; i < kList.Count; i++) result[i] = (T)(object)kList[i];
            return result;
        }

        public void GetComponentsInChildren<T>(List<T> results) { GetComponentsInChildren<T>(false, results); }

        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            results.AddRange(GetComponentsInChildren<T>(includeInactive));
        }

        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }

        public Component GetComponentInParent(Type type)
        {
            Transform t = m_kTransform;
            while (t != null)
            {
                Component c = t.m_kGameObject.FindComponent(type);
                if (c != null) return c;
                t = t.m_kParent;
            }
            return null;
        }

        public T[] GetComponentsInParent<T>() { return GetComponentsInParent<T>(false); }

        public T[] GetComponentsInParent<T>(bool includeInactive)
        {
            List<T> kList = new List<T>();
            Transform t = m_kTransform;
            while (t != null)
            {
                if (includeInactive || t.m_kGameObject.activeInTree) kList.AddRange(t.m_kGameObject.ExistingComponents<T>());
                t = t.m_kParent;
            }
            return kList.ToArray();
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

        public static GameObject FindWithTag(string tag)
        {
            foreach (Object o in SceneRunner.AllSceneObjects(typeof(Transform), false))
                if (((Transform)o).gameObject.CompareTag(tag)) return ((Transform)o).gameObject;
            return null;
        }

        public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> kList = new List<GameObject>();
            foreach (Object o in SceneRunner.AllSceneObjects(typeof(Transform), false))
                if (((Transform)o).gameObject.CompareTag(tag)) kList.Add(((Transform)o).gameObject);
            return kList.ToArray();
        }

        public static GameObject CreatePrimitive(PrimitiveType type) { return new GameObject(type.ToString()); }
    }

    public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }
}
