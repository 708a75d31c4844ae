// Stand-in for the engine's Animator: a state played by name runs with the frames at the animator's speed (a state is
// art that no file holds; nothing is drawn). Update(dt) advances it at once, as the engine's does.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        class Layer
        {
            public string m_sState;
            public float m_fTime;
        }

        readonly Dictionary<int, Layer> m_kLayers = new Dictionary<int, Layer>();

        public float speed { get; set; } = 1f;

        /// <summary>Plays the state on the layer from normalizedTime (states last one second).</summary>
        public void Play(string stateName, int layer, float normalizedTime)
        {
            Layer l;
            if (!m_kLayers.TryGetValue(layer, out l)) m_kLayers[layer] = l = new Layer();
            l.m_sState = stateName;
            l.m_fTime = normalizedTime;
        }

        public void Update(float deltaTime)
        {
            foreach (Layer l in m_kLayers.Values) l.m_fTime += deltaTime * speed;
        }

        internal override void EngineTick(float deltaTime, float unscaledDeltaTime) { Update(deltaTime); }
    }
}
