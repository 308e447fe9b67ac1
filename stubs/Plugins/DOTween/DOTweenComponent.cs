// Stands in for DOTween's DOTweenComponent: the hidden driver whose Update steps the tweens.
using UnityEngine;

namespace DG.Tweening
{
    public class DOTweenComponent : MonoBehaviour
    {
        private void Update() => DOTween.Update();
    }
}
