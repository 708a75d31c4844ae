// Stand-in for the Spine engine component's skeleton data asset. The asset is art and is not had: its
// skeleton data is a blank one, made when first asked for.
using UnityEngine;

namespace Spine.Unity
{
    public class SkeletonDataAsset : ScriptableObject
    {
        SkeletonData m_kSkeletonData;

        public SkeletonData GetSkeletonData(bool quiet)
        {
            if (m_kSkeletonData == null)
                m_kSkeletonData = new SkeletonData();
            return m_kSkeletonData;
        }
    }
}
