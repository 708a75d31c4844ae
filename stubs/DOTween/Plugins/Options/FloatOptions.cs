// Stand-in for DOTween's options of a float tween.
namespace DG.Tweening.Plugins.Options
{
    public struct FloatOptions
    {
    }
}
