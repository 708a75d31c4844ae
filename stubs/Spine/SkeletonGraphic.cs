// Stand-in for the Spine engine component that shows a skeleton in the UI: it keeps the skeleton data
// and the animation state, and its Update (run each frame by the engine while it is active) advances
// the animation tracks. Nothing is drawn.
using UnityEngine;
using UnityEngine.UI;

namespace Spine.Unity
{
    public class SkeletonGraphic : MaskableGraphic
    {
        public SkeletonDataAsset skeletonDataAsset;
        public string initialSkinName = "default";
        public bool initialFlipX;
        public bool unscaledTime;

        SkeletonData m_kSkeletonData;
        AnimationState m_kAnimationState;

        public SkeletonData SkeletonData
        {
            get { Initialize(false); return m_kSkeletonData; }
        }

        public AnimationState AnimationState
        {
            get { Initialize(false); return m_kAnimationState; }
        }

        /// <summary>
        /// Builds the skeleton data and a new animation state from skeletonDataAsset (a blank skeleton
        /// without one); without overwrite, only when there is none yet.
        /// </summary>
        public void Initialize(bool overwrite)
        {
            if (m_kAnimationState != null && !overwrite)
                return;
            m_kSkeletonData = skeletonDataAsset != null ? skeletonDataAsset.GetSkeletonData(false) : new SkeletonData();
            m_kAnimationState = new AnimationState(m_kSkeletonData);
        }

        public void Update()
        {
            Update(unscaledTime ? Time.unscaledDeltaTime : Time.deltaTime);
        }

        public void Update(float deltaTime)
        {
            AnimationState.Update(deltaTime);
        }
    }
}
