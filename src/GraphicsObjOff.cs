/*
 * Swaps which scene object is shown once the uScript master starts: if the object named Graphics
 * is active it is switched off, and if the object named Graphics2 is inactive it is switched on.
 * On enable and at Start the graph subscribes to the uScript_Global component on the current
 * master object, adding that component if it is absent, and looks both objects up by name. When
 * that component raises uScriptStart, each object is passed to its own IsActive node, and the
 * node's result decides whether a Toggle node is called. While m_RegisteredForEvents is false, the
 * lookups and the subscription are redone.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

[System.Serializable] [NodePath("Graphs")] [FriendlyName("Untitled", "")]
public class GraphicsObjOff: uScriptLogic
{
    /// <summary>
    /// Set by SetParent, which also passes the same object to every logic node.
    /// </summary>
    private UnityEngine.GameObject parentGameObject;
    private uScript_GUI thisScriptsOnGuiListener;
    /// <summary>
    /// False until Start or OnEnable runs, and false again after OnDisable. While it is false,
    /// SyncUnityHooks and SyncEventListeners redo their lookups and subscription even when a value
    /// is already held, and every previous-value check below takes its branch.
    /// </summary>
    private bool m_RegisteredForEvents = false;
    /// <summary>
    /// Object named Graphics, found with GameObject.Find, which returns only active objects. It
    /// stays null if no active object has that name at lookup time.
    /// </summary>
    private UnityEngine.GameObject local_2_UnityEngine_GameObject = default(UnityEngine.GameObject);
    /// <summary>
    /// Copy of the last Graphics reference seen. The code only compares it with the current value
    /// and brings it up to date; no node reads it.
    /// </summary>
    private UnityEngine.GameObject local_2_UnityEngine_GameObject_previous = default(UnityEngine.GameObject);
    /// <summary>
    /// Object named Graphics2, found with FindIncludingInactive so that it can be located while
    /// switched off, which is the case Relay_In_6 acts on.
    /// </summary>
    private UnityEngine.GameObject local_5_UnityEngine_GameObject = default(UnityEngine.GameObject);
    private UnityEngine.GameObject local_5_UnityEngine_GameObject_previous = default(UnityEngine.GameObject);
    //
    //Inputs
    //
    UnityEngine.GameObject logic_uScriptAct_IsActive_Target_1 = default(UnityEngine.GameObject);
    /// <summary>
    /// Passed unchanged to every call on the Graphics toggle node; nothing in this class sets it to
    /// true.
    /// </summary>
    bool logic_uScriptAct_Toggle_IgnoreChildren_3 = (bool)false;
    //
    //Outputs
    //
    bool logic_uScriptAct_Toggle_Out_3 = (bool)true;
    bool logic_uScriptAct_Toggle_IgnoreChildren_4 = (bool)false;
    //
    //Outputs
    //
    bool logic_uScriptAct_Toggle_Out_4 = (bool)true;
    /// <summary>
    /// Set from the Graphics2 object just before the second IsActive node runs.
    /// </summary>
    UnityEngine.GameObject logic_uScriptAct_IsActive_Target_6 = default(UnityEngine.GameObject);
    
    //
    //Events
    //
    
    private UnityEngine.GameObject event_UnityEngine_GameObject_Instance_0 = default(UnityEngine.GameObject);
    
    //
    //Properties
    //
    private uScriptAct_IsActive logic_uScriptAct_IsActive_uScriptAct_IsActive_1 = new uScriptAct_IsActive( );
    /// <summary>
    /// Output flags of the first IsActive node. Relay_In_1 reads Active from the node itself, not
    /// from these fields.
    /// </summary>
    private bool logic_uScriptAct_IsActive_Out_1 = true;
    private bool logic_uScriptAct_IsActive_Active_1 = true;
    private bool logic_uScriptAct_IsActive_Inactive_1 = true;
    private uScriptAct_Toggle logic_uScriptAct_Toggle_uScriptAct_Toggle_3 = new uScriptAct_Toggle( );
    /// <summary>
    /// Target list for the Graphics toggle node. It starts empty; each relay grows it to one slot
    /// on first use and then overwrites slot 0.
    /// </summary>
    private UnityEngine.GameObject[] logic_uScriptAct_Toggle_Target_3 = new UnityEngine.GameObject[] {};
    private uScriptAct_Toggle logic_uScriptAct_Toggle_uScriptAct_Toggle_4 = new uScriptAct_Toggle( );
    private UnityEngine.GameObject[] logic_uScriptAct_Toggle_Target_4 = new UnityEngine.GameObject[] {};
    private uScriptAct_IsActive logic_uScriptAct_IsActive_uScriptAct_IsActive_6 = new uScriptAct_IsActive( );
    private bool logic_uScriptAct_IsActive_Out_6 = true;
    private bool logic_uScriptAct_IsActive_Active_6 = true;
    private bool logic_uScriptAct_IsActive_Inactive_6 = true;
    
    //
    //Functions
    //
    private void SyncUnityHooks()
    {
        this.SyncEventListeners( );
        
        // Looks Graphics up only when nothing is held or the flag is down, so a found reference is
        // kept afterwards. A destroyed Unity object compares equal to null, so it is looked up
        // again.
        if ( null == this.local_2_UnityEngine_GameObject || !m_RegisteredForEvents )
        {
            this.local_2_UnityEngine_GameObject = UnityEngine.GameObject.Find("Graphics");
        }
        // Keeps the previous-value copy in step with the current reference. The same check repeats
        // in every relay that reads these objects.
        if ( this.local_2_UnityEngine_GameObject_previous != this.local_2_UnityEngine_GameObject || !m_RegisteredForEvents )
        {
            this.local_2_UnityEngine_GameObject_previous = this.local_2_UnityEngine_GameObject;
        }
        if ( null == this.local_5_UnityEngine_GameObject || !m_RegisteredForEvents )
        {
            // Graphics2 needs the inactive-aware lookup, because GameObject.Find returns null for
            // it while it is switched off.
            this.local_5_UnityEngine_GameObject = FindIncludingInactive("Graphics2");
        }
        if ( this.local_5_UnityEngine_GameObject_previous != this.local_5_UnityEngine_GameObject || !m_RegisteredForEvents )
        {
            this.local_5_UnityEngine_GameObject_previous = this.local_5_UnityEngine_GameObject;
        }
    }
    
    /// <summary>
    /// Matches by name like GameObject.Find, preferring an active object, but also returns an
    /// inactive scene object when no active one has that name.
    /// </summary>
    private static UnityEngine.GameObject FindIncludingInactive(string name)
    {
        // Tries the active-only search first, so an active match wins over any inactive object
        // with the same name.
        UnityEngine.GameObject found = UnityEngine.GameObject.Find(name);
        if ( null != found ) return found;
        // Resources.FindObjectsOfTypeAll also returns objects that are not in a loaded scene, such
        // as prefab assets, and the scene.IsValid test skips those. If several inactive scene
        // objects share the name, the first one in the returned order is used.
        foreach ( UnityEngine.GameObject go in UnityEngine.Resources.FindObjectsOfTypeAll<UnityEngine.GameObject>() )
        {
            if ( go.name == name && go.scene.IsValid() ) return go;
        }
        // Null when no scene object, active or inactive, has this name.
        return null;
    }
    
    /// <summary>
    /// Runs from OnEnable. It re-subscribes to the master and syncs the previous-value copies, but
    /// it does not look the objects up again.
    /// </summary>
    private void RegisterForUnityHooks()
    {
        this.SyncEventListeners( );
        
        if ( this.local_2_UnityEngine_GameObject_previous != this.local_2_UnityEngine_GameObject || !m_RegisteredForEvents )
        {
            this.local_2_UnityEngine_GameObject_previous = this.local_2_UnityEngine_GameObject;
        }
        if ( this.local_5_UnityEngine_GameObject_previous != this.local_5_UnityEngine_GameObject || !m_RegisteredForEvents )
        {
            this.local_5_UnityEngine_GameObject_previous = this.local_5_UnityEngine_GameObject;
        }
    }
    
    private void SyncEventListeners()
    {
        // Subscribes when no master is held or the flag is down. Update calls this every frame, so
        // a master that was missing earlier is picked up as soon as LatestMaster returns one.
        if ( null == this.event_UnityEngine_GameObject_Instance_0 || !m_RegisteredForEvents )
        {
            // May be null; then nothing is subscribed and the attempt repeats on the next Update.
            this.event_UnityEngine_GameObject_Instance_0 = uScript_MasterComponent.LatestMaster;
            if ( null != this.event_UnityEngine_GameObject_Instance_0 )
            {
                uScript_Global temp = (uScript_Global) this.event_UnityEngine_GameObject_Instance_0.GetComponent(typeof(uScript_Global));
                if ( null == temp )
                {
                    // Adds uScript_Global to the master when it has none, so the start events have
                    // a source.
                    temp = (uScript_Global) this.event_UnityEngine_GameObject_Instance_0.AddComponent(typeof(uScript_Global));
                }
                if ( null != temp )
                {
                    temp.uScriptStart += new uScript_Global.uScriptEventHandler(this.Instance_uScriptStart_0);
                    temp.uScriptLateStart += new uScript_Global.uScriptEventHandler(this.Instance_uScriptLateStart_0);
                }
            } 
        }
    }
    
    private void UnregisterEventListeners()
    {
        // Works on the master held from the subscription; if none was ever found, there is nothing
        // to remove.
        if ( null != this.event_UnityEngine_GameObject_Instance_0 )
        {
            uScript_Global temp = (uScript_Global) this.event_UnityEngine_GameObject_Instance_0.GetComponent(typeof(uScript_Global));
            if ( null != temp )
            {
                // Removing with a new delegate works because delegates for the same method and
                // target compare equal.
                temp.uScriptStart -= new uScript_Global.uScriptEventHandler(this.Instance_uScriptStart_0);
                temp.uScriptLateStart -= new uScript_Global.uScriptEventHandler(this.Instance_uScriptLateStart_0);
            }
        }
    }
    /// <summary>
    /// The component calls this right after this graph's Awake. It hands the owner to all four
    /// logic nodes.
    /// </summary>
    public override void SetParent(UnityEngine.GameObject g) 
    {
        parentGameObject = g;
        logic_uScriptAct_IsActive_uScriptAct_IsActive_1.SetParent(g);
        logic_uScriptAct_Toggle_uScriptAct_Toggle_3.SetParent(g);
        logic_uScriptAct_Toggle_uScriptAct_Toggle_4.SetParent(g);
        logic_uScriptAct_IsActive_uScriptAct_IsActive_6.SetParent(g);
    }
    
    /// <summary>
    /// Hooks each toggle node's outputs to its relay. Those relays are empty, so a finished toggle
    /// triggers nothing further; OnDestroy removes the same handlers.
    /// </summary>
    public void Awake()
    {
        logic_uScriptAct_Toggle_uScriptAct_Toggle_3.OnOut += new System.EventHandler(this.uScriptAct_Toggle_OnOut_3);
        logic_uScriptAct_Toggle_uScriptAct_Toggle_3.OffOut += new System.EventHandler(this.uScriptAct_Toggle_OffOut_3);
        logic_uScriptAct_Toggle_uScriptAct_Toggle_3.ToggleOut += new System.EventHandler(this.uScriptAct_Toggle_ToggleOut_3);
        logic_uScriptAct_Toggle_uScriptAct_Toggle_4.OnOut += new System.EventHandler(this.uScriptAct_Toggle_OnOut_4);
        logic_uScriptAct_Toggle_uScriptAct_Toggle_4.OffOut += new System.EventHandler(this.uScriptAct_Toggle_OffOut_4);
        logic_uScriptAct_Toggle_uScriptAct_Toggle_4.ToggleOut += new System.EventHandler(this.uScriptAct_Toggle_ToggleOut_4);
    }
    /// <summary>
    /// Unity calls OnEnable before Start, so the master subscription is usually in place by now.
    /// The object references are still null on first run, so the name lookups happen here.
    /// </summary>
    public void Start()
    {
        SyncUnityHooks();
        m_RegisteredForEvents = true;
    }
    public void OnEnable()
    {
        RegisterForUnityHooks();
        m_RegisteredForEvents = true;
    }
    /// <summary>
    /// Removes the handlers before lowering the flag, so the next OnEnable adds them back once
    /// instead of stacking a second copy.
    /// </summary>
    public void OnDisable()
    {
        UnregisterEventListeners();
        m_RegisteredForEvents = false;
    }
    // Use this for updating Unity related hooks if scripting a game object and not a prefab.
    public void Update()  
    {
        // With the flag up, this only acts when no master is held, retrying the subscription every
        // frame.
        SyncEventListeners();
    }
    public void OnDestroy()
    {
        logic_uScriptAct_Toggle_uScriptAct_Toggle_3.OnOut -= new System.EventHandler(this.uScriptAct_Toggle_OnOut_3);
        logic_uScriptAct_Toggle_uScriptAct_Toggle_3.OffOut -= new System.EventHandler(this.uScriptAct_Toggle_OffOut_3);
        logic_uScriptAct_Toggle_uScriptAct_Toggle_3.ToggleOut -= new System.EventHandler(this.uScriptAct_Toggle_ToggleOut_3);
        logic_uScriptAct_Toggle_uScriptAct_Toggle_4.OnOut -= new System.EventHandler(this.uScriptAct_Toggle_OnOut_4);
        logic_uScriptAct_Toggle_uScriptAct_Toggle_4.OffOut -= new System.EventHandler(this.uScriptAct_Toggle_OffOut_4);
        logic_uScriptAct_Toggle_uScriptAct_Toggle_4.ToggleOut -= new System.EventHandler(this.uScriptAct_Toggle_ToggleOut_4);
    }
    void Instance_uScriptStart_0(object o, System.EventArgs e)
    {
        this.Relay_uScriptStart_0();
    }
    void Instance_uScriptLateStart_0(object o, System.EventArgs e)
    {
        this.Relay_uScriptLateStart_0();
    }
    void uScriptAct_Toggle_OnOut_3(object o, System.EventArgs e)
    {
        this.Relay_OnOut_3();
    }
    void uScriptAct_Toggle_OffOut_3(object o, System.EventArgs e)
    {
        this.Relay_OffOut_3();
    }
    void uScriptAct_Toggle_ToggleOut_3(object o, System.EventArgs e)
    {
        this.Relay_ToggleOut_3();
    }
    void uScriptAct_Toggle_OnOut_4(object o, System.EventArgs e)
    {
        this.Relay_OnOut_4();
    }
    void uScriptAct_Toggle_OffOut_4(object o, System.EventArgs e)
    {
        this.Relay_OffOut_4();
    }
    void uScriptAct_Toggle_ToggleOut_4(object o, System.EventArgs e)
    {
        this.Relay_ToggleOut_4();
    }
    /// <summary>
    /// Runs on the master's uScriptStart. The Graphics check runs before the Graphics2 check, so
    /// the first object is switched off before the second is switched on.
    /// </summary>
    void Relay_uScriptStart_0()
    {
            Relay_In_1();
            Relay_In_6();
    }
    
    void Relay_uScriptLateStart_0()
    {
    }
    
    void Relay_In_1()
    {
        // Syncs the previous-value copy before the Graphics object is read.
        if ( this.local_2_UnityEngine_GameObject_previous != this.local_2_UnityEngine_GameObject || !m_RegisteredForEvents )
        {
            this.local_2_UnityEngine_GameObject_previous = this.local_2_UnityEngine_GameObject;
        }
        this.logic_uScriptAct_IsActive_Target_1 = this.local_2_UnityEngine_GameObject;
        // For example, with Graphics active, Active is true and Relay_TurnOff_3 switches it off;
        // with Graphics already inactive, this relay changes nothing.
        logic_uScriptAct_IsActive_uScriptAct_IsActive_1.In(logic_uScriptAct_IsActive_Target_1);
        bool test_1 = logic_uScriptAct_IsActive_uScriptAct_IsActive_1.Active;
        if ( test_1 )
        {
            this.Relay_TurnOff_3();
        }
    }
    
    void Relay_OnOut_3()
    {
    }
    
    void Relay_OffOut_3()
    {
    }
    
    void Relay_ToggleOut_3()
    {
    }
    
    /// <summary>
    /// The TurnOn, TurnOff and Toggle relays differ only in which node method they call. Each
    /// writes the current Graphics object into slot 0 of the target array before the call.
    /// </summary>
    void Relay_TurnOn_3()
    {
        int index = 0;
        if ( this.local_2_UnityEngine_GameObject_previous != this.local_2_UnityEngine_GameObject || !m_RegisteredForEvents )
        {
            this.local_2_UnityEngine_GameObject_previous = this.local_2_UnityEngine_GameObject;
        }
        // Worked case: the array starts with length 0, so on the first call the test 0 <= 0 grows
        // it to length 1. Later calls find length 1 and only overwrite slot 0.
        if (logic_uScriptAct_Toggle_Target_3.Length <= index) { System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_Toggle_Target_3, index + 1); }
        logic_uScriptAct_Toggle_Target_3[index++] = this.local_2_UnityEngine_GameObject;
        logic_uScriptAct_Toggle_uScriptAct_Toggle_3.TurnOn( logic_uScriptAct_Toggle_Target_3, logic_uScriptAct_Toggle_IgnoreChildren_3 );
    }
    
    void Relay_TurnOff_3()
    {
        int index = 0;
        if ( this.local_2_UnityEngine_GameObject_previous != this.local_2_UnityEngine_GameObject || !m_RegisteredForEvents )
        {
            this.local_2_UnityEngine_GameObject_previous = this.local_2_UnityEngine_GameObject;
        }
        if (logic_uScriptAct_Toggle_Target_3.Length <= index) { System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_Toggle_Target_3, index + 1); }
        logic_uScriptAct_Toggle_Target_3[index++] = this.local_2_UnityEngine_GameObject;
        logic_uScriptAct_Toggle_uScriptAct_Toggle_3.TurnOff( logic_uScriptAct_Toggle_Target_3, logic_uScriptAct_Toggle_IgnoreChildren_3 );
    }
    
    void Relay_Toggle_3()
    {
        int index = 0;
        if ( this.local_2_UnityEngine_GameObject_previous != this.local_2_UnityEngine_GameObject || !m_RegisteredForEvents )
        {
            this.local_2_UnityEngine_GameObject_previous = this.local_2_UnityEngine_GameObject;
        }
        if (logic_uScriptAct_Toggle_Target_3.Length <= index) { System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_Toggle_Target_3, index + 1); }
        logic_uScriptAct_Toggle_Target_3[index++] = this.local_2_UnityEngine_GameObject;
        logic_uScriptAct_Toggle_uScriptAct_Toggle_3.Toggle( logic_uScriptAct_Toggle_Target_3, logic_uScriptAct_Toggle_IgnoreChildren_3 );
    }
    
    void Relay_OnOut_4()
    {
    }
    
    void Relay_OffOut_4()
    {
    }
    
    void Relay_ToggleOut_4()
    {
    }
    
    /// <summary>
    /// Same pattern for the Graphics2 toggle node, which uses its own one-slot array.
    /// </summary>
    void Relay_TurnOn_4()
    {
        int index = 0;
        if ( this.local_5_UnityEngine_GameObject_previous != this.local_5_UnityEngine_GameObject || !m_RegisteredForEvents )
        {
            this.local_5_UnityEngine_GameObject_previous = this.local_5_UnityEngine_GameObject;
        }
        if (logic_uScriptAct_Toggle_Target_4.Length <= index) { System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_Toggle_Target_4, index + 1); }
        logic_uScriptAct_Toggle_Target_4[index++] = this.local_5_UnityEngine_GameObject;
        logic_uScriptAct_Toggle_uScriptAct_Toggle_4.TurnOn( logic_uScriptAct_Toggle_Target_4, logic_uScriptAct_Toggle_IgnoreChildren_4 );
    }
    
    void Relay_TurnOff_4()
    {
        int index = 0;
        if ( this.local_5_UnityEngine_GameObject_previous != this.local_5_UnityEngine_GameObject || !m_RegisteredForEvents )
        {
            this.local_5_UnityEngine_GameObject_previous = this.local_5_UnityEngine_GameObject;
        }
        if (logic_uScriptAct_Toggle_Target_4.Length <= index) { System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_Toggle_Target_4, index + 1); }
        logic_uScriptAct_Toggle_Target_4[index++] = this.local_5_UnityEngine_GameObject;
        logic_uScriptAct_Toggle_uScriptAct_Toggle_4.TurnOff( logic_uScriptAct_Toggle_Target_4, logic_uScriptAct_Toggle_IgnoreChildren_4 );
    }
    
    void Relay_Toggle_4()
    {
        int index = 0;
        if ( this.local_5_UnityEngine_GameObject_previous != this.local_5_UnityEngine_GameObject || !m_RegisteredForEvents )
        {
            this.local_5_UnityEngine_GameObject_previous = this.local_5_UnityEngine_GameObject;
        }
        if (logic_uScriptAct_Toggle_Target_4.Length <= index) { System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_Toggle_Target_4, index + 1); }
        logic_uScriptAct_Toggle_Target_4[index++] = this.local_5_UnityEngine_GameObject;
        logic_uScriptAct_Toggle_uScriptAct_Toggle_4.Toggle( logic_uScriptAct_Toggle_Target_4, logic_uScriptAct_Toggle_IgnoreChildren_4 );
    }
    
    /// <summary>
    /// Checks Graphics2 through the second IsActive node, reading Inactive rather than Active.
    /// </summary>
    void Relay_In_6()
    {
        if ( this.local_5_UnityEngine_GameObject_previous != this.local_5_UnityEngine_GameObject || !m_RegisteredForEvents )
        {
            this.local_5_UnityEngine_GameObject_previous = this.local_5_UnityEngine_GameObject;
        }
        this.logic_uScriptAct_IsActive_Target_6 = this.local_5_UnityEngine_GameObject;
        logic_uScriptAct_IsActive_uScriptAct_IsActive_6.In(logic_uScriptAct_IsActive_Target_6);
        bool test_2 = logic_uScriptAct_IsActive_uScriptAct_IsActive_6.Inactive;
        // If Graphics2 is switched off it is turned on; if it is already on, nothing happens.
        if ( test_2 )
        {
            this.Relay_TurnOn_4();
        }
    }
}
