// Stand-in for the engine's Animator: states are played by name or hash and run for their length with the frames
// (a state no file holds lasts one second), so flows that wait for a state's normalizedTime to pass 1 go on.
// Parameters (bool, int, float, trigger) keep their values. Nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum AnimatorUpdateMode { Normal = 0, AnimatePhysics = 1, UnscaledTime = 2 }
    public enum AnimatorCullingMode { AlwaysAnimate = 0, CullUpdateTransforms = 1, CullCompletely = 2 }

    public struct AnimatorStateInfo
    {
        internal int m_iName;
        internal float m_fTime;
        internal float m_fLength;
        internal bool m_bLoop;

        public int fullPathHash { get { return m_iName; } }
        public int shortNameHash { get { return m_iName; } }
        public int nameHash { get { return m_iName; } }
        public float normalizedTime { get { return m_fLength > 0f ? m_fTime / m_fLength : 1f; } }
        public float length { get { return m_fLength; } }
        public float speed { get { return 1f; } }
        public float speedMultiplier { get { return 1f; } }
        public int tagHash { get { return 0; } }
        public bool loop { get { return m_bLoop; } }
        public bool IsName(string name) { return Animator.StringToHash(name) == m_iName; }
        public bool IsTag(string tag) { return false; }
    }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get { return new AnimationClip[0]; } }
    }

    public class Animator : Behaviour
    {
        class Layer
        {
            public int m_iState;
            public float m_fTime;
            public float m_fLength = 1f;
        }

        readonly Dictionary<int, object> m_kParams = new Dictionary<int, object>();
        readonly Dictionary<int, Layer> m_kLayers = new Dictionary<int, Layer>();

        public float speed { get; set; } = 1f;
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public AnimatorUpdateMode updateMode { get; set; }
        public AnimatorCullingMode cullingMode { get; set; }
        public bool applyRootMotion { get; set; }
        public bool keepAnimatorControllerStateOnDisable { get; set; }
        public bool isInitialized { get { return true; } }
        public int layerCount { get { return Math.Max(1, m_kLayers.Count); } }

        /// <summary>The seconds a state with no clip data runs before its normalizedTime reaches 1.</summary>
        internal const float PlaceholderStateLength = 1f;

        public static int StringToHash(string name)
        {
            unchecked
            {
                int h = (int)2166136261;
                foreach (char c in name ?? "") h = (h ^ c) * 16777619;
                return h;
            }
        }

        Layer GetLayer(int layer)
        {
            if (layer < 0) layer = 0;
            Layer l;
            if (!m_kLayers.TryGetValue(layer, out l)) m_kLayers[layer] = l = new Layer { m_fLength = PlaceholderStateLength };
            return l;
        }

        public void Play(string stateName) { Play(StringToHash(stateName), -1, 0f); }
        public void Play(string stateName, int layer) { Play(StringToHash(stateName), layer, 0f); }
        public void Play(string stateName, int layer, float normalizedTime) { Play(StringToHash(stateName), layer, normalizedTime); }
        public void Play(int stateNameHash) { Play(stateNameHash, -1, 0f); }
        public void Play(int stateNameHash, int layer) { Play(stateNameHash, layer, 0f); }

        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            Layer l = GetLayer(layer);
            l.m_iState = stateNameHash;
            l.m_fLength = PlaceholderStateLength;
            l.m_fTime = float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime * l.m_fLength;
        }

        public void PlayInFixedTime(string stateName) { Play(stateName); }
        public void PlayInFixedTime(string stateName, int layer, float fixedTime) { Play(StringToHash(stateName), layer, fixedTime / PlaceholderStateLength); }
        public void CrossFade(string stateName, float normalizedTransitionDuration) { Play(stateName); }
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer) { Play(stateName, layer); }
        public void CrossFade(int stateHashName, float normalizedTransitionDuration) { Play(stateHashName); }
        public void CrossFadeInFixedTime(string stateName, float fixedTransitionDuration) { Play(stateName); }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            Layer l = GetLayer(layerIndex);
            return new AnimatorStateInfo { m_iName = l.m_iState, m_fTime = l.m_fTime, m_fLength = l.m_fLength };
        }

        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(); }
        public bool IsInTransition(int layerIndex) { return false; }
        public string GetLayerName(int layerIndex) { return "Base Layer"; }
        public int GetLayerIndex(string layerName) { return 0; }
        public float GetLayerWeight(int layerIndex) { return 1f; }
        public void SetLayerWeight(int layerIndex, float weight) { }
        public bool HasState(int layerIndex, int stateID) { return true; }

        public void SetBool(string name, bool value) { m_kParams[StringToHash(name)] = value; }
        public void SetBool(int id, bool value) { m_kParams[id] = value; }
        public bool GetBool(string name) { return GetBool(StringToHash(name)); }
        public bool GetBool(int id) { object v; return m_kParams.TryGetValue(id, out v) && v is bool && (bool)v; }
        public void SetInteger(string name, int value) { m_kParams[StringToHash(name)] = value; }
        public void SetInteger(int id, int value) { m_kParams[id] = value; }
        public int GetInteger(string name) { return GetInteger(StringToHash(name)); }
        public int GetInteger(int id) { object v; return m_kParams.TryGetValue(id, out v) && v is int ? (int)v : 0; }
        public void SetFloat(string name, float value) { m_kParams[StringToHash(name)] = value; }
        public void SetFloat(int id, float value) { m_kParams[id] = value; }
        public float GetFloat(string name) { return GetFloat(StringToHash(name)); }
        public float GetFloat(int id) { object v; return m_kParams.TryGetValue(id, out v) && v is float ? (float)v : 0f; }
        public void SetTrigger(string name) { m_kParams[StringToHash(name)] = true; }
        public void SetTrigger(int id) { m_kParams[id] = true; }
        public void ResetTrigger(string name) { m_kParams.Remove(StringToHash(name)); }
        public void ResetTrigger(int id) { m_kParams.Remove(id); }

        public void Rebind() { m_kLayers.Clear(); }
        public void StopPlayback() { }
        public void StartPlayback() { }

        /// <summary>Advances the states by deltaTime (times speed), as the frame loop does for an enabled Animator.</summary>
        public void Update(float deltaTime)
        {
            foreach (Layer l in m_kLayers.Values) l.m_fTime += deltaTime * speed;
        }

        internal override void EngineTick(float deltaTime, float unscaledDeltaTime)
        {
            Update(updateMode == AnimatorUpdateMode.UnscaledTime ? unscaledDeltaTime : deltaTime);
        }
    }
}
