// Stands in for DOTween's AxisConstraint: axes a look-at tween leaves out of the direction.
using System;

namespace DG.Tweening
{
    [Flags]
    public enum AxisConstraint
    {
        None = 0,
        X = 2,
        Y = 4,
        Z = 8
    }
}
