// Stand-in for DOTween's options of a vector tween.
namespace DG.Tweening.Plugins.Options
{
    public struct VectorOptions
    {
    }
}
