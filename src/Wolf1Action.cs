using System;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.States;
using UnityEngine;

/// <summary>
/// Graph for the object whose state calls the wolf. When its state starts, the wolf is switched to
/// ShowState, runs to GoToPoint and turns to LookAt, and its Animator's Action1 is set. With GoTo2
/// it then runs on to GoToPoint2 and turns to LookAt2. Last, the wolf is switched to HideState and
/// the owner to ActionOffState. Each step waits for the one before it.
/// </summary>
[Serializable]
[NodePath("Graphs")]
[FriendlyName("Wolf1Action", "")]
public class Wolf1Action : uScriptLogic
{
    public EntitiesStates ShowState = EntitiesStates.None;
    public EntitiesStates HideState = EntitiesStates.None;
    public EntitiesStates ActionOffState = EntitiesStates.None;
    public GameObject GoToPoint = null;
    public GameObject GoToPoint2 = null;
    public GameObject LookAt = null;
    public GameObject LookAt2 = null;
    public bool GoTo2 = false;
    public GameObject Wolf = null;

    private GameObject parentGameObject = null;
    private GameObject owner_Connection_0 = null;
    private uScriptAct_EntityStateChange logic_uScriptAct_EntityStateChange_uScriptAct_EntityStateChange_1 = new uScriptAct_EntityStateChange();
    private uScriptAct_MoveToLocation logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_2 = new uScriptAct_MoveToLocation();
    private GameObject[] logic_uScriptAct_MoveToLocation_targetArray_2 = new GameObject[0];
    private float logic_uScriptAct_MoveToLocation_totalTime_2 = (float)2;
    private uScriptAct_LookAt logic_uScriptAct_LookAt_uScriptAct_LookAt_3 = new uScriptAct_LookAt();
    private float logic_uScriptAct_LookAt_time_3 = (float)0.5;
    private Action1TrueState logic_Action1TrueState_Action1TrueState_4 = new Action1TrueState();
    private string logic_Action1TrueState_ActionName_4 = "Action1";
    private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_5 = new uScriptCon_CompareBool();
    private uScriptAct_MoveToLocation logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_6 = new uScriptAct_MoveToLocation();
    private uScriptAct_LookAt logic_uScriptAct_LookAt_uScriptAct_LookAt_7 = new uScriptAct_LookAt();

    /// <summary>
    /// Runs from OnEnable and Start; the old handler is removed first, so the owner's state start
    /// reaches this graph once.
    /// </summary>
    private void SyncUnityHooks()
    {
        if (null == owner_Connection_0)
        {
            owner_Connection_0 = parentGameObject;
        }
        if (null != owner_Connection_0)
        {
            uScript_EntityStateStart instance = owner_Connection_0.GetComponent<uScript_EntityStateStart>();
            if (null == instance)
            {
                instance = owner_Connection_0.AddComponent<uScript_EntityStateStart>();
            }
            instance.OnStateStart -= new uScript_EntityStateStart.uScriptEventHandler(Instance_OnStateStart_0);
            instance.OnStateStart += new uScript_EntityStateStart.uScriptEventHandler(Instance_OnStateStart_0);
        }
    }

    private void UnregisterEventListeners()
    {
        uScript_EntityStateStart instance = null != owner_Connection_0 ? owner_Connection_0.GetComponent<uScript_EntityStateStart>() : null;
        if (null != instance)
        {
            instance.OnStateStart -= new uScript_EntityStateStart.uScriptEventHandler(Instance_OnStateStart_0);
        }
    }

    public override void SetParent(GameObject g)
    {
        parentGameObject = g;
        logic_uScriptAct_EntityStateChange_uScriptAct_EntityStateChange_1.SetParent(g);
        logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_2.SetParent(g);
        logic_uScriptAct_LookAt_uScriptAct_LookAt_3.SetParent(g);
        logic_Action1TrueState_Action1TrueState_4.SetParent(g);
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_5.SetParent(g);
        logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_6.SetParent(g);
        logic_uScriptAct_LookAt_uScriptAct_LookAt_7.SetParent(g);
        owner_Connection_0 = parentGameObject;
    }

    public void Awake()
    {
        logic_Action1TrueState_Action1TrueState_4.Awake();
        logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_2.Finished += new EventHandler(uScriptAct_MoveToLocation_Finished_2);
        logic_uScriptAct_LookAt_uScriptAct_LookAt_3.Finished += new uScriptAct_LookAt.uScriptEventHandler(uScriptAct_LookAt_Finished_3);
        logic_Action1TrueState_Action1TrueState_4.Out += new Action1TrueState.uScriptEventHandler(Action1TrueState_Out_4);
        logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_6.Finished += new EventHandler(uScriptAct_MoveToLocation_Finished_6);
        logic_uScriptAct_LookAt_uScriptAct_LookAt_7.Finished += new uScriptAct_LookAt.uScriptEventHandler(uScriptAct_LookAt_Finished_7);
    }

    public void Start()
    {
        SyncUnityHooks();
        logic_Action1TrueState_Action1TrueState_4.Start();
    }

    public void OnEnable()
    {
        SyncUnityHooks();
        logic_Action1TrueState_Action1TrueState_4.OnEnable();
    }

    public void OnDisable()
    {
        logic_Action1TrueState_Action1TrueState_4.OnDisable();
        UnregisterEventListeners();
    }

    public void Update()
    {
        logic_Action1TrueState_Action1TrueState_4.Update();
        logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_2.Update();
        logic_uScriptAct_LookAt_uScriptAct_LookAt_3.Update();
        logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_6.Update();
        logic_uScriptAct_LookAt_uScriptAct_LookAt_7.Update();
    }

    public void OnDestroy()
    {
        logic_Action1TrueState_Action1TrueState_4.OnDestroy();
        UnregisterEventListeners();
        logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_2.Finished -= new EventHandler(uScriptAct_MoveToLocation_Finished_2);
        logic_uScriptAct_LookAt_uScriptAct_LookAt_3.Finished -= new uScriptAct_LookAt.uScriptEventHandler(uScriptAct_LookAt_Finished_3);
        logic_Action1TrueState_Action1TrueState_4.Out -= new Action1TrueState.uScriptEventHandler(Action1TrueState_Out_4);
        logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_6.Finished -= new EventHandler(uScriptAct_MoveToLocation_Finished_6);
        logic_uScriptAct_LookAt_uScriptAct_LookAt_7.Finished -= new uScriptAct_LookAt.uScriptEventHandler(uScriptAct_LookAt_Finished_7);
    }

    private void Instance_OnStateStart_0(object o, EntityEventArgs e)
    {
        Relay_OnStateStart_0();
    }

    private void uScriptAct_MoveToLocation_Finished_2(object o, EventArgs e)
    {
        Relay_In_3();
    }

    private void uScriptAct_LookAt_Finished_3(object o, EventArgs e)
    {
        Relay_In_4();
    }

    private void Action1TrueState_Out_4(object o, Action1TrueState.LogicEventArgs e)
    {
        Relay_In_5();
    }

    private void uScriptAct_MoveToLocation_Finished_6(object o, EventArgs e)
    {
        Relay_In_7();
    }

    private void uScriptAct_LookAt_Finished_7(object o, EventArgs e)
    {
        Relay_In_8();
    }

    /// <summary>
    /// Without a wolf nothing can run, so the chain stops at once.
    /// </summary>
    private void Relay_OnStateStart_0()
    {
        if (null == Wolf)
        {
            uScriptDebug.Log("[Wolf1Action] Wolf is not set on " + owner_Connection_0, uScriptDebug.Type.Error);
            return;
        }
        logic_uScriptAct_MoveToLocation_targetArray_2 = new GameObject[] { Wolf };
        logic_uScriptAct_EntityStateChange_uScriptAct_EntityStateChange_1.In(Wolf, ShowState, true);
        Relay_In_2();
    }

    private void Relay_In_2()
    {
        Vector3 location = null != GoToPoint ? GoToPoint.transform.position : Wolf.transform.position;
        logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_2.In(logic_uScriptAct_MoveToLocation_targetArray_2, location, false, logic_uScriptAct_MoveToLocation_totalTime_2);
    }

    private void Relay_In_3()
    {
        logic_uScriptAct_LookAt_uScriptAct_LookAt_3.In(logic_uScriptAct_MoveToLocation_targetArray_2, LookAt, logic_uScriptAct_LookAt_time_3, uScriptAct_LookAt.LockAxis.Y, 0f, false);
    }

    private void Relay_In_4()
    {
        logic_Action1TrueState_Action1TrueState_4.In(logic_Action1TrueState_ActionName_4, logic_uScriptAct_MoveToLocation_targetArray_2);
    }

    private void Relay_In_5()
    {
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_5.In(GoTo2);
        if (logic_uScriptCon_CompareBool_uScriptCon_CompareBool_5.True)
        {
            Relay_In_6();
        }
        if (logic_uScriptCon_CompareBool_uScriptCon_CompareBool_5.False)
        {
            Relay_In_8();
        }
    }

    private void Relay_In_6()
    {
        Vector3 location = null != GoToPoint2 ? GoToPoint2.transform.position : Wolf.transform.position;
        logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_6.In(logic_uScriptAct_MoveToLocation_targetArray_2, location, false, logic_uScriptAct_MoveToLocation_totalTime_2);
    }

    private void Relay_In_7()
    {
        logic_uScriptAct_LookAt_uScriptAct_LookAt_7.In(logic_uScriptAct_MoveToLocation_targetArray_2, LookAt2, logic_uScriptAct_LookAt_time_3, uScriptAct_LookAt.LockAxis.Y, 0f, false);
    }

    /// <summary>
    /// The owner's state change destroys this graph's component at the end of the frame, so it is
    /// the last step.
    /// </summary>
    private void Relay_In_8()
    {
        logic_uScriptAct_EntityStateChange_uScriptAct_EntityStateChange_1.In(Wolf, HideState, true);
        logic_uScriptAct_EntityStateChange_uScriptAct_EntityStateChange_1.In(owner_Connection_0, ActionOffState, true);
    }
}
