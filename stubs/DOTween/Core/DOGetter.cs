// Stand-in for DOTween's getter of a tweened value.
namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
}
