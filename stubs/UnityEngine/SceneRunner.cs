// Stand-in for the engine's player loop: the scene's root list, the life cycle of behaviours (Awake, OnEnable, Start,
// Update, LateUpdate, OnDisable, OnDestroy), coroutines and pending Destroy. EngineHost.Frame runs one frame of it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class SceneRunner
    {
        enum Phase { Idle, Start, Update, Coroutines, Late, EndOfFrame }

        static readonly List<GameObject> s_kRoots = new List<GameObject>();
        static readonly List<Behaviour> s_kBehaviours = new List<Behaviour>();
        static readonly List<Coroutine> s_kCoroutines = new List<Coroutine>();
        static readonly List<Object> s_kDestroyQueue = new List<Object>();
        static readonly Dictionary<string, Dictionary<Type, MethodInfo>> s_kMethods = new Dictionary<string, Dictionary<Type, MethodInfo>>();
        static Phase s_ePhase = Phase.Idle;

        // ---------------- scene roots ----------------
        internal static void AddRoot(GameObject go)
        {
            if (go.m_bAsset || s_kRoots.Contains(go)) return;
            s_kRoots.Add(go);
        }

        internal static void RemoveRoot(GameObject go) { s_kRoots.Remove(go); }

        internal static List<GameObject> Roots { get { return s_kRoots; } }

        internal static List<Transform> RootTransforms()
        {
            List<Transform> k = new List<Transform>();
            foreach (GameObject go in s_kRoots) k.Add(go.transform);
            return k;
        }

        internal static void SetRootIndex(GameObject go, int index)
        {
            if (!s_kRoots.Remove(go)) return;
            if (index < 0) index = 0;
            if (index > s_kRoots.Count) index = s_kRoots.Count;
            s_kRoots.Insert(index, go);
        }

        internal static IEnumerable<GameObject> Walk(GameObject go)
        {
            yield return go;
            foreach (Transform c in go.transform.m_kChildren.ToArray())
                foreach (GameObject g in Walk(c.m_kGameObject)) yield return g;
        }

        internal static IEnumerable<Object> AllSceneObjects(Type type, bool includeInactive)
        {
            foreach (GameObject root in s_kRoots.ToArray())
                foreach (GameObject go in Walk(root))
                {
                    if (go.m_bDestroyed || (!includeInactive && !go.activeInHierarchy)) continue;
                    if (type.IsInstanceOfType(go)) yield return go;
                    foreach (Component c in go.m_kComponents.ToArray())
                        if (!c.m_bDestroyed && type.IsInstanceOfType(c)) yield return c;
                }
        }

        /// <summary>The active GameObject named by a bare name or a path "A/B/C" (a leading '/' pins A to a root).</summary>
        internal static GameObject FindActive(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            bool bRooted = path.StartsWith("/");
            string[] parts = path.Trim('/').Split('/');
            foreach (GameObject root in s_kRoots.ToArray())
                foreach (GameObject go in Walk(root))
                {
                    if (go.name != parts[parts.Length - 1] || !go.activeInHierarchy) continue;
                    Transform t = go.transform;
                    bool bOk = true;
                    for (int i = parts.Length - 2; i >= 0; i--)
                    {
                        t = t.m_kParent;
                        if (t == null || t.m_kGameObject.name != parts[i]) { bOk = false; break; }
                    }
                    if (bOk && bRooted && t.m_kParent != null) bOk = false;
                    if (bOk) return go;
                }
            return null;
        }

        /// <summary>The GameObject at an exact path from a root ("A/B/C"), active ones only, with no placeholder made; a part
        /// "B[2]" names the second of the active siblings named B (counted from 1).</summary>
        internal static GameObject FindByRootPath(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            return FindDown(s_kRoots.ToArray(), path.Trim('/').Split('/'), 0);
        }

        static GameObject FindDown(GameObject[] siblings, string[] parts, int i)
        {
            string name = parts[i];
            int bracket = name.EndsWith("]") ? name.LastIndexOf('[') : -1;
            int nth = bracket > 0 ? int.Parse(name.Substring(bracket + 1, name.Length - bracket - 2)) : 0;
            if (bracket > 0) name = name.Substring(0, bracket);
            foreach (GameObject go in siblings)
            {
                if (go.m_bDestroyed || !go.m_bActiveSelf || go.name != name || (nth > 0 && --nth > 0)) continue;
                if (i == parts.Length - 1) return go;
                GameObject found = FindDown(go.transform.m_kChildren.ConvertAll(c => c.m_kGameObject).ToArray(), parts, i + 1);
                if (found != null || bracket > 0) return found;
            }
            return null;
        }

        /// <summary>A scene path that no object holds: the missing part of the path is made of blank placeholders.</summary>
        internal static GameObject MakeScenePlaceholder(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            string[] parts = path.Trim('/').Split('/');
            Transform t = null;
            foreach (GameObject root in s_kRoots)
                if (!root.m_bDestroyed && root.name == parts[0]) { t = root.transform; break; }
            if (t == null) t = GameObject.NewPlaceholder(parts[0], false).transform;
            for (int i = 1; i < parts.Length; i++)
            {
                Transform next = t.FindDirect(parts[i]);
                if (next == null) next = t.MakePlaceholderChild(parts[i]);
                t = next;
            }
            return t.m_kGameObject;
        }

        // ---------------- life cycle ----------------
        static MethodInfo Method(Type type, string name)
        {
            Dictionary<Type, MethodInfo> d;
            if (!s_kMethods.TryGetValue(name, out d)) s_kMethods[name] = d = new Dictionary<Type, MethodInfo>();
            MethodInfo m;
            if (d.TryGetValue(type, out m)) return m;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour); t = t.BaseType)
            {
                m = t.GetMethod(name, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (m != null) break;
            }
            d[type] = m;
            return m;
        }

        internal static object Call(Component c, string name)
        {
            MethodInfo m = Method(c.GetType(), name);
            if (m == null) return null;
            try
            {
                return m.Invoke(c, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            return null;
        }

        internal static void ComponentAdded(Component c)
        {
            Behaviour b = c as Behaviour;
            if (b == null) return;
            s_kBehaviours.Add(b);
            using (EngineSynchronizationContext.Scope.Enter()) Reconcile(b);
        }

        internal static void EnabledChanged(Behaviour b)
        {
            using (EngineSynchronizationContext.Scope.Enter()) Reconcile(b);
        }

        internal static void ActivationChanged(GameObject go)
        {
            using (EngineSynchronizationContext.Scope.Enter())
                foreach (GameObject g in Walk(go))
                    foreach (Component c in g.m_kComponents.ToArray())
                        if (c is Behaviour) Reconcile((Behaviour)c);
        }

        /// <summary>Brings a behaviour's Awake/OnEnable/OnDisable calls in line with its GameObject's state.</summary>
        static void Reconcile(Behaviour b)
        {
            if (b.m_bDestroyed || b.m_kGameObject == null) return;
            GameObject go = b.m_kGameObject;
            bool bActive = go.activeInHierarchy;
            MonoBehaviour mb = b as MonoBehaviour;
            if (bActive && !b.m_bAwoken)
            {
                b.m_bAwoken = true;
                if (mb != null) Call(mb, "Awake");
                if (b.m_bDestroyed) return;
                bActive = go.activeInHierarchy;
            }
            bool bShould = bActive && b.m_bEnabled && b.m_bAwoken;
            if (bShould && !b.m_bEnabledCalled)
            {
                b.m_bEnabledCalled = true;

                if (mb != null) Call(mb, "OnEnable");
            }
            else if (!bShould && b.m_bEnabledCalled)
            {
                b.m_bEnabledCalled = false;
                if (mb != null) Call(mb, "OnDisable");
                b.EngineDisable();
            }
            if (mb != null && !go.activeInHierarchy && mb.m_kCoroutines.Count > 0)
                foreach (Coroutine co in mb.m_kCoroutines.ToArray()) co.Stop();
        }

        // ---------------- destroy ----------------
        internal static void ScheduleDestroy(Object obj) { s_kDestroyQueue.Add(obj); }

        internal static void DestroyNow(Object obj)
        {
            if (obj.m_bDestroyed) return;
            if (obj is GameObject) { DestroyGameObject((GameObject)obj); return; }
            if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                return;
            }
            Component c = obj as Component;
            if (c != null)
            {
                DisableForDestroy(c);
                DestroyComponent(c);
                if (c.m_kGameObject != null) c.m_kGameObject.m_kComponents.Remove(c);
                return;
            }
            obj.m_bDestroyed = true;
        }

        static void DestroyGameObject(GameObject go)
        {
            List<GameObject> kAll = new List<GameObject>(Walk(go));
            foreach (GameObject g in kAll)
                foreach (Component c in g.m_kComponents.ToArray()) DisableForDestroy(c);
            foreach (GameObject g in kAll)
                foreach (Component c in g.m_kComponents.ToArray()) DestroyComponent(c);
            foreach (GameObject g in kAll) g.m_bDestroyed = true;
            Transform t = go.transform;
            if (t.m_kParent != null) t.m_kParent.m_kChildren.Remove(t);
            else s_kRoots.Remove(go);
        }

        static void DisableForDestroy(Component c)
        {
            Behaviour b = c as Behaviour;
            if (b == null || !b.m_bEnabledCalled) return;
            b.m_bEnabledCalled = false;
            if (b is MonoBehaviour) Call(b, "OnDisable");
            b.EngineDisable();
        }

        static void DestroyComponent(Component c)
        {
            if (c.m_bDestroyed) return;
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                foreach (Coroutine co in mb.m_kCoroutines.ToArray()) co.Stop();
                if (mb.m_bAwoken) Call(mb, "OnDestroy");
            }
            c.m_bDestroyed = true;
            if (c is Behaviour) s_kBehaviours.Remove((Behaviour)c);
        }

        // ---------------- coroutines ----------------
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine();
            co.m_kOwner = owner;

            co.m_kStack.Push(routine);
            owner.m_kCoroutines.Add(co);
            s_kCoroutines.Add(co);
            using (EngineSynchronizationContext.Scope.Enter()) Step(co);
            return co;
        }

        internal static void RemoveCoroutine(Coroutine co) { s_kCoroutines.Remove(co); }

        static void Step(Coroutine co)
        {
            while (!co.m_bDone)
            {
                IEnumerator top = co.m_kStack.Peek();
                bool bMore;
                try
                {
                    bMore = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    co.Stop();
                    return;
                }
                if (co.m_bDone) return;
                if (!bMore)
                {
                    co.m_kStack.Pop();
                    if (co.m_kStack.Count == 0) { co.Stop(); return; }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator && !(y is CustomYieldInstruction))
                {
                    co.m_kStack.Push((IEnumerator)y);
                    continue;
                }
                co.m_kWait = y;
                co.m_iWaitFrame = Time.frameCount;
                if (y is WaitForSeconds) co.m_fWaitUntilTime = Time.time + ((WaitForSeconds)y).m_Seconds;
                if (y is WaitForEndOfFrame)
                    co.m_iWaitFrame = (s_ePhase != Phase.Idle && s_ePhase != Phase.EndOfFrame) ? Time.frameCount : Time.frameCount + 1;
                return;
            }
        }

        static bool Ready(Coroutine co)
        {
            object w = co.m_kWait;
            int f = Time.frameCount;
            if (w is WaitForEndOfFrame) return false;
            if (w is Coroutine) return ((Coroutine)w).m_bDone;
            if (f <= co.m_iWaitFrame) return false;
            if (w is WaitForSeconds) return Time.time >= co.m_fWaitUntilTime;
            if (w is CustomYieldInstruction)
            {
                try
                {
                    return !((CustomYieldInstruction)w).keepWaiting;
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    co.Stop();
                    return false;
                }
            }
            if (w is AsyncOperation) return ((AsyncOperation)w).isDone;
            return true;
        }

        // ---------------- the frame ----------------
        internal static void Frame(float deltaTime)
        {
            // Each frame runs only Start, Update, coroutine steps, LateUpdate, end-of-frame
            // coroutines and pending Destroy calls. Unlike Unity's player loop, there is no
            // FixedUpdate, physics or rendering pass.
            Time.Advance(deltaTime);
            EngineSynchronizationContext.Scope kScope = EngineSynchronizationContext.Scope.Enter();
            try
            {
                s_ePhase = Phase.Start;
                foreach (Behaviour b in s_kBehaviours.ToArray())
                {
                    MonoBehaviour mb = b as MonoBehaviour;
                    if (mb == null || mb.m_bStarted || mb.m_bDestroyed || !mb.m_bAwoken || !mb.isActiveAndEnabled) continue;
                    mb.m_bStarted = true;
                    object r = Call(mb, "Start");
                    if (r is IEnumerator && mb.isActiveAndEnabled) mb.StartCoroutine((IEnumerator)r);
                }

                s_ePhase = Phase.Update;
                foreach (Behaviour b in s_kBehaviours.ToArray())
                {
                    MonoBehaviour mb = b as MonoBehaviour;
                    if (mb == null || !mb.m_bStarted || mb.m_bDestroyed || !mb.isActiveAndEnabled) continue;
                    Call(mb, "Update");
                }

                EngineSynchronizationContext.Instance.Run();

                s_ePhase = Phase.Coroutines;
                foreach (Coroutine co in s_kCoroutines.ToArray())
                    if (!co.m_bDone && Ready(co)) Step(co);
                foreach (Behaviour b in s_kBehaviours.ToArray())
                {
                    if (b.m_bDestroyed || !b.isActiveAndEnabled) continue;
                    try { b.EngineTick(Time.deltaTime, Time.unscaledDeltaTime); }
                    catch (Exception e) { Debug.LogException(e); }
                }

                s_ePhase = Phase.Late;
                foreach (Behaviour b in s_kBehaviours.ToArray())
                {
                    MonoBehaviour mb = b as MonoBehaviour;
                    if (mb == null || !mb.m_bStarted || mb.m_bDestroyed || !mb.isActiveAndEnabled) continue;
                    Call(mb, "LateUpdate");
                }
                EngineHost.RaiseFrame(Time.deltaTime);
                if (Input.s_iTouchFrames > 0) Input.s_iTouchFrames--;

                s_ePhase = Phase.EndOfFrame;
                foreach (Coroutine co in s_kCoroutines.ToArray())
                    if (!co.m_bDone && co.m_kWait is WaitForEndOfFrame && Time.frameCount >= co.m_iWaitFrame) Step(co);

                // Pending Destroy calls run last, after the end-of-frame coroutines. Unity runs
                // them after the Update loop and before rendering, so they come ahead of
                // WaitForEndOfFrame.
                Object[] kDestroy = s_kDestroyQueue.ToArray();
                s_kDestroyQueue.Clear();
                foreach (Object o in kDestroy) DestroyNow(o);
            }
            finally
            {
                s_ePhase = Phase.Idle;
                kScope.Dispose();
            }
        }
    }
}
