using DRARITEC.EntitySystem;
using UnityEngine;

/// <summary>
/// The dialog an NPC shows in NPCDialog1: the speaking character and the localization key.
/// </summary>
public class NPCDialogHelper_Component : MonoBehaviour
{
    public EntityIDs CharID;
    public string LocKey1;
}
