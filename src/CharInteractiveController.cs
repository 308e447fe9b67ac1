using System;
using DRARITEC.EntitySystem;
using UnityEngine;

/// <summary>
/// Graph for a tappable character. While it is enabled, a simple tap that picks the owner is
/// reported to the owner's BaseEntityController as a Tap interaction. MainOfferOnTap enables it
/// once the character is bought.
/// </summary>
[Serializable]
[NodePath("Graphs")]
[FriendlyName("CharInteractiveController", "")]
public class CharInteractiveController : uScriptLogic
{
    private GameObject parentGameObject = null;
    private GameObject owner_Connection_0 = null;
    private bool m_RegisteredForEvents = false;
    private GameObject event_UnityEngine_GameObject_go_PickedObject_1 = null;
    private uScriptCon_CompareGameObjects logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_2 = new uScriptCon_CompareGameObjects();
    private uScriptAct_EntityInteracted logic_uScriptAct_EntityInteracted_uScriptAct_EntityInteracted_3 = new uScriptAct_EntityInteracted();
    private EntityInteractionType logic_uScriptAct_EntityInteracted_type_3 = EntityInteractionType.Tap;

    /// <summary>
    /// The tap source on the owner is reused or added, and the handler is attached once per
    /// enable.
    /// </summary>
    private void SyncEventListeners()
    {
        // Falls back to the parent object whenever no owner is set.
        if (null == owner_Connection_0)
        {
            owner_Connection_0 = parentGameObject;
        }
        // Unity calls both OnEnable and Start on first activation. The flag keeps the handler from
        // being attached twice.
        if (null != owner_Connection_0 && !m_RegisteredForEvents)
        {
            EasyTouch_On_SimpleTap source = owner_Connection_0.GetComponent<EasyTouch_On_SimpleTap>();
            if (null == source)
            {
                // If the owner has no tap source, one is added, so the owner needs no setup in
                // advance.
                source = owner_Connection_0.AddComponent<EasyTouch_On_SimpleTap>();
            }
            source.OnSimpleTap += new EasyTouch_On_SimpleTap.uScriptEventHandler(Instance_OnSimpleTap_1);
            m_RegisteredForEvents = true;
        }
    }

    private void UnregisterEventListeners()
    {
        // The source is looked up again here. The flag is cleared even when no source is found, so
        // the next enable attaches the handler afresh.
        EasyTouch_On_SimpleTap source = null != owner_Connection_0 ? owner_Connection_0.GetComponent<EasyTouch_On_SimpleTap>() : null;
        if (null != source)
        {
            // A delegate built from the same method and target matches the one added earlier, so a
            // new delegate instance removes it.
            source.OnSimpleTap -= new EasyTouch_On_SimpleTap.uScriptEventHandler(Instance_OnSimpleTap_1);
        }
        m_RegisteredForEvents = false;
    }

    public override void SetParent(GameObject g)
    {
        parentGameObject = g;
        logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_2.SetParent(g);
        logic_uScriptAct_EntityInteracted_uScriptAct_EntityInteracted_3.SetParent(g);
        // The owner is always set to the parent object here.
        owner_Connection_0 = parentGameObject;
    }

    public void Awake()
    {
    }

    public void Start()
    {
        SyncEventListeners();
    }

    public void OnEnable()
    {
        SyncEventListeners();
    }

    public void OnDisable()
    {
        UnregisterEventListeners();
    }

    public void Update()
    {
    }

    public void OnDestroy()
    {
        UnregisterEventListeners();
    }

    private void Instance_OnSimpleTap_1(object o, EasyTouch_On_SimpleTap.OnSimpleTapEventArgs e)
    {
        // Stored in a field so the relay can compare it against the owner.
        event_UnityEngine_GameObject_go_PickedObject_1 = e.go_PickedObject;
        Relay_In_2();
    }

    private void Relay_In_2()
    {
        // Only a tap whose picked object is the owner continues. Taps on any other object are
        // dropped.
        logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_2.In(event_UnityEngine_GameObject_go_PickedObject_1, owner_Connection_0, false, false, false);
        if (logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_2.Same)
        {
            Relay_In_3();
        }
    }

    private void Relay_In_3()
    {
        logic_uScriptAct_EntityInteracted_uScriptAct_EntityInteracted_3.In(owner_Connection_0, logic_uScriptAct_EntityInteracted_type_3);
    }
}
