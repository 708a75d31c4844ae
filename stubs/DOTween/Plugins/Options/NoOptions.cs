// Stand-in for DOTween's options of a tween that has none (colours, text).
namespace DG.Tweening.Plugins.Options
{
    public struct NoOptions
    {
    }
}
