// Stand-in for DOTween's ease types; OutQuad is the ease a tween has until SetEase.
namespace DG.Tweening
{
    public enum Ease
    {
        Linear,
        OutQuad,
        InCirc,
        OutBack,
        OutQuart,
        InOutQuart,
        InQuint,
    }
}
