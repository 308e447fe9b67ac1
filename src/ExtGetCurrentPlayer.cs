using System;
using DRARITEC.EntitySystem;
using UnityEngine;

/// <summary>
/// Graph node that finds the character the player controls now: the DI container from the
/// "_uScript" master object, then the active character from it. Out carries the character's
/// GameObject and ID; a failing step ends the chain without Out.
/// </summary>
[Serializable]
[FriendlyName("GetCurrentPlayer", "")]
[NodePath("Graphs")]
public class ExtGetCurrentPlayer : uScriptLogic
{
    [FriendlyName("Out")]
    public event uScriptEventHandler Out;

    private GameObject parentGameObject = null;
    private bool m_RegisteredForEvents = false;
    private UnityEngine.GameObject logic_uScriptAct_GetDiContainer_containerResolver_0 = default(UnityEngine.GameObject);
    private uScriptAct_GetDiContainer logic_uScriptAct_GetDiContainer_uScriptAct_GetDiContainer_0 = new uScriptAct_GetDiContainer();
    private UnityDI.Container logic_uScriptAct_GetDiContainer_container_0 = default(UnityDI.Container);
    private uScriptAct_GetActiveChar logic_uScriptAct_GetActiveChar_uScriptAct_GetActiveChar_1 = new uScriptAct_GetActiveChar();
    private UnityEngine.GameObject logic_uScriptAct_GetActiveChar_characterGameObject_1 = default(UnityEngine.GameObject);
    private EntityIDs logic_uScriptAct_GetActiveChar_characterId_1 = default(EntityIDs);

    /// <summary>
    /// PlayerObject and PlayerID both come from the same GetActiveChar call.
    /// </summary>
    public class LogicEventArgs : EventArgs
    {
        public GameObject PlayerObject;
        public EntityIDs PlayerID;
    }

    public delegate void uScriptEventHandler(object sender, LogicEventArgs args);

    /// <summary>
    /// The master object may appear after this graph starts, so it is looked up again while it is
    /// missing.
    /// </summary>
    private void SyncUnityHooks()
    {
        // The master is re-read while it is missing, and also on every call before Start or while
        // disabled, so a newer LatestMaster replaces an older one then.
        if (null == logic_uScriptAct_GetDiContainer_containerResolver_0 || !m_RegisteredForEvents)
        {
            logic_uScriptAct_GetDiContainer_containerResolver_0 = uScript_MasterComponent.LatestMaster;
        }
    }

    public override void SetParent(GameObject g)
    {
        parentGameObject = g;
        logic_uScriptAct_GetDiContainer_uScriptAct_GetDiContainer_0.SetParent(g);
        logic_uScriptAct_GetActiveChar_uScriptAct_GetActiveChar_1.SetParent(g);
    }

    public void Awake()
    {
    }

    public void Start()
    {
        // Looks up the master once at start, so it is ready before the first In.
        SyncUnityHooks();
        m_RegisteredForEvents = true;
    }

    public void OnEnable()
    {
        m_RegisteredForEvents = true;
    }

    public void OnDisable()
    {
        m_RegisteredForEvents = false;
    }

    public void Update()
    {
    }

    public void OnDestroy()
    {
    }

    [FriendlyName("In", "")]
    public void In()
    {
        // Checked again on each call, because the master may have been missing at Start.
        SyncUnityHooks();
        Relay_In_0();
    }

    private void Relay_In_0()
    {
        // Without a master there is no container. The chain stops after logging, and Out is not
        // raised.
        if (null == logic_uScriptAct_GetDiContainer_containerResolver_0)
        {
            uScriptDebug.Log("[ExtGetCurrentPlayer] No _uScript master object", uScriptDebug.Type.Error);
            return;
        }
        logic_uScriptAct_GetDiContainer_uScriptAct_GetDiContainer_0.In(logic_uScriptAct_GetDiContainer_containerResolver_0, out logic_uScriptAct_GetDiContainer_container_0);
        // Needs both a true Out and a non-null container. If either check fails, the chain ends
        // without a log.
        if (logic_uScriptAct_GetDiContainer_uScriptAct_GetDiContainer_0.Out && null != logic_uScriptAct_GetDiContainer_container_0)
        {
            Relay_In_1();
        }
    }

    private void Relay_In_1()
    {
        // Both out values are overwritten on every call, even when Out is false.
        logic_uScriptAct_GetActiveChar_uScriptAct_GetActiveChar_1.In(logic_uScriptAct_GetDiContainer_container_0, out logic_uScriptAct_GetActiveChar_characterGameObject_1, out logic_uScriptAct_GetActiveChar_characterId_1);
        if (logic_uScriptAct_GetActiveChar_uScriptAct_GetActiveChar_1.Out)
        {
            Relay_Out_2();
        }
    }

    private void Relay_Out_2()
    {
        // With no subscribers no arguments are built, although the found character stays in the
        // fields.
        if (null != Out)
        {
            LogicEventArgs args = new LogicEventArgs();
            args.PlayerObject = logic_uScriptAct_GetActiveChar_characterGameObject_1;
            args.PlayerID = logic_uScriptAct_GetActiveChar_characterId_1;
            Out(this, args);
        }
    }
}
