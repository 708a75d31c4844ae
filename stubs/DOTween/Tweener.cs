// Stand-in for DOTween's tweener: a tween of one value over a duration.
namespace DG.Tweening
{
    public abstract class Tweener : Tween
    {
        internal float m_fDuration;

        public override float Duration(bool includeLoops = true)
        {
            return m_fDuration;
        }
    }
}
