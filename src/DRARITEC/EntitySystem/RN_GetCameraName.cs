/*
 * Outputs the name of a given Camera to a uScript variable; since a component's name is its
 * GameObject's name, that is what the output holds.
 */
using UnityEngine;

// ReSharper disable once CheckNamespace
namespace DRARITEC.EntitySystem
{
    [NodePath("Sample Vendor/Actions")]
	[NodeCopyright("Copyright 2015 Sample Vendor")]
	[NodeToolTip("Returns the name of a camera.")]
	[NodeAuthor("Sample Vendor", "http://vendor.example")]
	[FriendlyName("Sample Vendor - Get Camera Name", "Returns the name of a camera.")]
	public class RN_GetCameraName : uScriptLogic
	{
		public bool Out
		{
			get
			{
				return true;
			}
		}

		public void In([FriendlyName("Camera", "The target camera.")] Camera c_Camera, [FriendlyName("Camera Name", "The name of the target camera.")] out string s_CameraName)
		{
			s_CameraName = c_Camera.name;
		}
	}
}
