// Stand-in for DOTween's settings of a tween, chained on the tween they set.
namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.m_kEase = ease;
            return t;
        }
    }
}
