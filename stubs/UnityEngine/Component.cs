// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour: components on a GameObject, their enabled state,
// the life cycle (Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy) and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject m_kGameObject;

        public GameObject gameObject { get { return m_kGameObject; } }
        public Transform transform { get { return m_kGameObject == null ? null : m_kGameObject.transform; } }

        public override string name
        {
            get { return m_kGameObject == null ? base.name : m_kGameObject.name; }
            set { if (m_kGameObject != null) m_kGameObject.name = value; else base.name = value; }
        }

        public string tag
        {
            get { return m_kGameObject.tag; }
            set { m_kGameObject.tag = value; }
        }

        public bool CompareTag(string tag) { return m_kGameObject.CompareTag(tag); }

        public T GetComponent<T>() { return m_kGameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return m_kGameObject.GetComponent(type); }
        public Component GetComponent(string type) { return m_kGameObject.GetComponent(type); }
        public bool TryGetComponent<T>(out T component) { return m_kGameObject.TryGetComponent(out component); }
        public T[] GetComponents<T>() { return m_kGameObject.GetComponents<T>(); }
        public void GetComponents<T>(List<T> results) { m_kGameObject.GetComponents(results); }
        public Component[] GetComponents(Type type) { return m_kGameObject.GetComponents(type); }
        public T GetComponentInChildren<T>() { return m_kGameObject.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return m_kGameObject.GetComponentInChildren<T>(includeInactive); }
        public Component GetComponentInChildren(Type type) { return m_kGameObject.GetComponentInChildren(type); }
        public Component GetComponentInChildren(Type type, bool includeInactive) { return m_kGameObject.GetComponentInChildren(type, includeInactive); }
        public T[] GetComponentsInChildren<T>() { return m_kGameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_kGameObject.GetComponentsInChildren<T>(includeInactive); }
        public void GetComponentsInChildren<T>(List<T> results) { m_kGameObject.GetComponentsInChildren(results); }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) { m_kGameObject.GetComponentsInChildren(includeInactive, results); }
        public T GetComponentInParent<T>() { return m_kGameObject.GetComponentInParent<T>(); }
        public Component GetComponentInParent(Type type) { return m_kGameObject.GetComponentInParent(type); }
        public T[] GetComponentsInParent<T>() { return m_kGameObject.GetComponentsInParent<T>(); }
        public T[] GetComponentsInParent<T>(bool includeInactive) { return m_kGameObject.GetComponentsInParent<T>(includeInactive); }
        public void SendMessage(string methodName) { m_kGameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { m_kGameObject.SendMessage(methodName, value); }

        /// <summary>Called by the frame loop once a frame for an active, enabled engine component (animations, audio, video).</summary>
        internal virtual void EngineTick(float deltaTime, float unscaledDeltaTime) { }
    }

    public class Behaviour : Component
    {
        [SerializeField] internal bool m_bEnabled = true;
        internal bool m_bAwoken;
        internal bool m_bStarted;
        internal bool m_bEnabledCalled;

        public bool enabled
        {
            get { return m_bEnabled; }
            set
            {
                if (m_bEnabled == value) return;
                m_bEnabled = value;
                SceneRunner.EnabledChanged(this);
            }
        }

        /// <summary>Engine components' own reaction to being enabled or disabled (e.g. play on awake).</summary>
        internal virtual void EngineEnable() { }
        internal virtual void EngineDisable() { }

        public bool isActiveAndEnabled
        {
            get { return m_bEnabled && m_kGameObject != null && m_kGameObject.activeInHierarchy; }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly List<Coroutine> m_kCoroutines = new List<Coroutine>();

        public bool useGUILayout { get; set; }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) return null;
            if (m_bDestroyed || m_kGameObject == null || !m_kGameObject.activeInHierarchy)
            {
                Debug.LogWarning("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            return SceneRunner.StartCoroutine(this, routine);
        }

        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            System.Reflection.MethodInfo m = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
            if (m == null) return null;
            return StartCoroutine((IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new object[] { value }));
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null) routine.Stop();
        }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine c in m_kCoroutines.ToArray())
                if (c.m_kRoot == routine) c.Stop();
        }

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine c in m_kCoroutines.ToArray())
                if (c.m_sMethodName == methodName) c.Stop();
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in m_kCoroutines.ToArray()) c.Stop();
        }

        public void Invoke(string methodName, float time) { SceneRunner.AddInvoke(this, methodName, time, -1f); }

        public void InvokeRepeating(string methodName, float time, float repeatRate) { SceneRunner.AddInvoke(this, methodName, time, repeatRate); }

        public void CancelInvoke() { SceneRunner.CancelInvoke(this, null); }

        public void CancelInvoke(string methodName) { SceneRunner.CancelInvoke(this, methodName); }

        public bool IsInvoking() { return SceneRunner.IsInvoking(this, null); }

        public bool IsInvoking(string methodName) { return SceneRunner.IsInvoking(this, methodName); }

        public static void print(object message) { Debug.Log(message); }
    }
}
