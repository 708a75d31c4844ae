// Stand-in for DOTween's callback type.
namespace DG.Tweening
{
    public delegate void TweenCallback();
}
