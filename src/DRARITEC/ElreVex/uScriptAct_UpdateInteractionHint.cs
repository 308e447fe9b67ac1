/*
 * Pushes a tap count and a drag time into the IHintComponentController found on a target
 * GameObject. If the target lacks that component, the node only logs a message and changes
 * nothing.
 */
using DRARITEC.ElreVex.Controllers;
using UnityEngine;

// ReSharper disable once CheckNamespace
namespace DRARITEC.ElreVex
{
	[NodePath("DRARITEC/LeoAndTig2/Actions")]
	[NodeCopyright("Copyright 2018 by Example Studio")]
	[NodeToolTip("Обновляет текущие значения подсказки IHintComponentController")]
	[NodeAuthor("Example Studio @ Dev One", "http://studio.example/")]
	[NodeHelp("http://docs.uscript.net/#3-Working_With_uScript/3.4-Nodes.htm")]
	[FriendlyName("Update Interaction Hint", "Обновляет текущие значения подсказки IHintComponentController")]
	public class uScriptAct_UpdateInteractionHint : uScriptLogic
	{
		/// <summary>
		/// Returns true on every query, so this output does not depend on whether the controller
		/// was found.
		/// </summary>
		[FriendlyName("Out")]
		public bool Out { get { return true; } }

		public void In([FriendlyName("Target", "Выберите gameobject c IHintComponentController")]GameObject target,
			[FriendlyName("Current Tap Count", "Текущее количество тапов")]int tapCount,
			[FriendlyName("Current Drag Time", "Текущее количество времени драга")]float dragTime)
		{
			var updInfo = target.GetComponent<IHintComponentController>();
			if (updInfo == null)
			{
				uScriptDebug.Log("Can't find IHintComponentController in " + target.name);
				return;
			}
			// Both values are handed over together in one call; how they are stored or shown is
			// left to the controller.
			updInfo.SetCurrentCounts(tapCount, dragTime);
		}
	}
}
