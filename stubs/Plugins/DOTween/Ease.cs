// Stands in for DOTween's Ease: the easing curves the code names (OutQuad is DOTween's default).
namespace DG.Tweening
{
    public enum Ease
    {
        Linear,
        OutQuad,
        InOutCirc
    }
}
