// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour: components on a GameObject, their enabled state,
// the life cycle (Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy) and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Components reach their GameObject for name, transform and lookups, Behaviour passes each
    /// real change of enabled to SceneRunner, and MonoBehaviour hands coroutines to SceneRunner,
    /// logging a warning and returning null while its object is destroyed or inactive.
    /// </summary>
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

        public T GetComponent<T>() { return m_kGameObject.GetComponent<T>(); }
        public T[] GetComponents<T>() { return m_kGameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return m_kGameObject.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return m_kGameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_kGameObject.GetComponentsInChildren<T>(includeInactive); }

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

        /// <summary>Engine components' own reaction to being disabled (audio and video stop).</summary>
        internal virtual void EngineDisable() { }

        public bool isActiveAndEnabled
        {
            get { return m_bEnabled && m_kGameObject != null && m_kGameObject.activeInHierarchy; }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly List<Coroutine> m_kCoroutines = new List<Coroutine>();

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
    }
}
