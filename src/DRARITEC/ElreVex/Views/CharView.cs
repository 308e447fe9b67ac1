/*
 * Character view whose root motion is gated by the sibling controller's model. Nothing moves until
 * a model exists, and only models with root motion enabled reach either the base NavMesh speed
 * sync or the Animator's built-in root motion.
 */
using DRARITEC.ElreVex.Controllers;
using UnityEngine;

namespace DRARITEC.ElreVex.Views
{
    [RequireComponent(typeof(CharController))]
	public class CharView : GenericCharView
	{
	    private CharController _charController;

	    public override void Awake()
	    {
	        base.Awake();

	        _charController = GetComponent<CharController>();
	    }

	    public override void OnAnimatorMove()
	    {
	        if (_charController.Model == null)
	        {
	            return;
	        }

	        if (_charController.Model.EnableRootMotion)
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
}
