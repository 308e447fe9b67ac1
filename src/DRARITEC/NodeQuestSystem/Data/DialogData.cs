/*
 * Dialog settings; Clone is a memberwise copy, which suffices because every field is a value type
 * or an immutable string.
 */
using DRARITEC.EntitySystem;
using System;

namespace DRARITEC.NodeQuestSystem.Data
{
	[Serializable]
	public class DialogData
	{
		public string LocalizationKey;
		public EntityIDs CharacterId;
		public bool Manual;
		public string ManualText;
		public bool IsRepeatable;

		public DialogData Clone()
		{
			return (DialogData)MemberwiseClone();
		}
	}
}
