// Stand-in for the Spine runtime's skeleton data. The skeleton data is an engine asset and is not
// had: a blank one answers each animation asked for with a blank animation (no keys, so no length),
// made on demand and then kept.
using System.Collections.Generic;

namespace Spine
{
    public class SkeletonData
    {
        readonly Dictionary<string, Animation> m_kAnimations = new Dictionary<string, Animation>();

        public Animation FindAnimation(string animationName)
        {
            if (!m_kAnimations.TryGetValue(animationName, out Animation kAnimation))
            {
                kAnimation = new Animation(animationName, 0);
                m_kAnimations.Add(animationName, kAnimation);
            }
            return kAnimation;
        }
    }
}
