/*
 * Player character view that turns root motion off on wake, so the base NavMesh speed sync runs
 * unless root motion is switched on again.
 */
using DRARITEC.ElreVex.Controllers;
using UnityEngine;

namespace DRARITEC.ElreVex.Views
{
    [RequireComponent(typeof(PlayableCharController))]
	public class PlayableCharView : GenericCharView
	{
		public override void Awake()
		{
			base.Awake();

			Animator.applyRootMotion = false;
		}
		
		public override void OnAnimatorMove()
		{
			if (!Animator.applyRootMotion)
			{
				base.OnAnimatorMove();
			}
			else
			{
				Animator.ApplyBuiltinRootMotion();
			}
		}
	}
}
