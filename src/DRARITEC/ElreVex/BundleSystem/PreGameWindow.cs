/*
 * Base for the pre-game windows. Hide switches the CanvasGroup's alpha, raycast blocking and
 * interactivity together, so a hidden window stays active but is invisible and ignores input.
 * Subclasses overriding Awake must call the base version.
 */
using UnityEngine;

#pragma warning disable 649

namespace DRARITEC.ElreVex.BundleSystem
{
    [RequireComponent(typeof(CanvasGroup))]
    public class PreGameWindow : MonoBehaviour
    {
        public bool IsHided { get; private set; }

        protected CanvasGroup CanvasGroup;

        public virtual void Awake()
        {
            CanvasGroup = GetComponent<CanvasGroup>();
        }

        public void Hide(bool isHided)
        {
            IsHided = isHided;

            CanvasGroup.alpha = isHided ? 0 : 1;
            CanvasGroup.blocksRaycasts = !isHided;
            CanvasGroup.interactable = !isHided;
        }
    }
}
