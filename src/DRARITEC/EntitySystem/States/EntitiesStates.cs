namespace DRARITEC.EntitySystem.States
{
    /// <summary>
    /// States are named after the entity id they belong to, as EntityIdName_State. The numbers are
    /// explicit and unordered, so a new state needs an unused number, and existing numbers must not
    /// change.
    /// </summary>
    public enum EntitiesStates
    { 
        /// <summary>
        /// Zero is the default of an unassigned field and means "no state".
        /// </summary>
        None = 0,
        /// <summary>
        /// Hide and Show have no common numbering scheme. In some entries Hide is the lower number,
        /// and in others Show is.
        /// </summary>
        ItemTest_NewState0 = 204,
        Pebble_Hide = 304,
        Pebble_Show = 305,
        
        ObjD_Red = 18,
        ObjD_Green = 19,
        
        /// <summary>
        /// Hide (75) is numbered below Show (76) here, so a range check on the numbers cannot tell
        /// Show from Hide.
        /// </summary>
        Pandiga_Show = 76,
        Pandiga_Hide = 75,
        
        Wisp_Show = 193,
        Wisp_Hide = 194,
        /// <summary>
        /// Dissapear and Appear are a separate pair from Show and Hide. They match the
        /// WispRewardDissapear and WispRewardAppear location entities below.
        /// </summary>
        Wisp_Dissapear = 256,
        Wisp_Appear = 257,
        Wisp_Greatings = 268, // Wisp is welcoming Leo
        Wisp_Dialog = 271, // Leo is getting dialog
        Wisp_FirstDialog = 310, // Leo is getting dialog
        
        Wolf_Show = 161, // wolf appears on the location
        Wolf_Hide = 162, // wolf disapears
        Wolf_Hunting = 283, // for dialog
        Wolf_Hit = 297, // boulder has hit the wolf from the top of the heap
        Wolf_ScaredBoulder = 301, // Wolf is scared of the falling boulder
        Wolf_RunToPoint = 302, // Wolf runs to point after being scared
        
        NPCGeneric_Show = 78,
        NPCGeneric_Hide = 77,
        
        Poloz_Show = 106,
        Poloz_Hide = 107,
        /// <summary>
        /// A single state covers both the disappearance under the leaves and the appearance under
        /// the acorn.
        /// </summary>
        Poloz_SkinChange = 185, // dissapears under the leafs and appears under acorn
        Poloz_Dialog1 = 272, // Poloz acorn story
        Poloz_Dialog2 = 273, // Poloz acorn story
        
        LemmingKid_Show = 108,
        LemmingKid_Hide = 109,
        LemmingKid_InBush = 141,
        LemmingKid_OutBush = 142,
        LemmingKid_PlayMusic = 143,
        LemmingKid_Follow = 144,
        LemmingKid_UnFollow = 145,
        
        LemmingKing_Show = 110, // KingLemming appears on the blue hollow
        LemmingKing_Hide = 111, // KingLemming disappears from the blue blossom
        LemmingKing_InHollow = 146, // king is hiding in the hollow (short time)
        LemmingKing_OutHollow = 147, // king is rolling out hollow
        LemmingKing_LostKid = 148, // king is upset kid is lost
        LemmingKing_FindKid = 149, // king finds kid
        LemmingKing_Dance = 150, // king is dancing on the log
        
        LemmingVizier_Show = 112, // live music hall appears on the existing platform with guitar and two lemmings
        LemmingVizier_Hide = 113, // Virt disappears for the end of dialog
        LemmingVizier_LostKid = 151, // kid is lost; Virt is performing
        LemmingVizier_FindKid = 152, // kid is found; Virt is performing
        LemmingVizier_Dance = 153, // Virt is dancing after story
        
        LemmingArtist_Show = 114, // Artist appears on the log
        LemmingArtist_Hide = 115, // artist dissapears at the end of dialog
        LemmingArtist_Paint = 154, // artist is drawing and throwing leafs
        
        LemmingGeneric_Show = 116, // lemming stuck in acorn appears
        LemmingGeneric_Hide = 117, // lemming stuck in acorn disapears
        LemmingGeneric_InTrap = 155, // lemmings are swamed by liquid
        LemmingGeneric_OutTrap = 156, // lemmings are swamed from the log and turn into static lemmings
        LemmingGeneric_Follow = 157, // lemmings follow Leo
        LemmingGeneric_UnFollow = 158, // lemmings unfollow Leo
        LemmingGeneric_Dance = 309, // Genetic lemming is dancing after lemmins story
        
        Beaver_Show = 189,
        Beaver_Hide = 190,
        Beaver_Dialog1 = 274, // beaver dialog
        Beaver_Dialog2 = 275, // beaver dialog

        Feofan_Show = 191, // Feofan appears on hill after winter
        Feofan_Hide = 192, // after winter dialog confluence
        Feofan_Dialog1 = 276, // feofan dialog
        Feofan_Dialog2 = 277, // feofan dialog
        Feofan_FeoAttack = 291, // Feofan is attacking Leo
        Feofan_Fly = 303, // for dialog Feofan is flying away from the stone

        GhostLeo_Hide = 209,
        GhostLeo_Show = 210,

        /// <summary>
        /// All three Harz blocks share one layout, ten states in the same order. Each Harz block is
        /// 10 numbers above the previous one: 226 to 235, 236 to 245, 246 to 255.
        /// </summary>
        Harz1_Hide = 226, //  харзы скрома - 3 точки
        Harz1_Show = 227,
        Harz1_Alarmed = 228,
        Harz1_Wound = 229,
        Harz1_OnGround = 230,
        Harz1_Recovery = 231,
        Harz1_Alarmed2 = 232,
        Harz1_Repair = 233,
        Harz1_Panik = 234,
        Harz1_StopPanik = 235,

        Harz2_Hide = 236,
        Harz2_Show = 237,
        Harz2_Alarmed = 238,
        Harz2_Wound = 239,
        Harz2_OnGround = 240,
        Harz2_Recovery = 241,
        Harz2_Alarmed2 = 242,
        Harz2_Repair = 243,
        Harz2_Panik = 244,
        Harz2_StopPanik = 245,

        Harz3_Hide = 246,
        Harz3_Show = 247,
        Harz3_Alarmed = 248,
        Harz3_Wound = 249,
        Harz3_OnGround = 250,
        Harz3_Recovery = 251,
        Harz3_Alarmed2 = 252,
        Harz3_Repair = 253,
        Harz3_Panik = 254,
        Harz3_StopPanik = 255,

        /// <summary>
        /// Keeno_OnTheRock (308) was added outside the 286 to 290 run, so Keeno states do not form
        /// one contiguous range.
        /// </summary>
        Keeno_Hide = 286,
        Keeno_Show = 287,
        Keeno_Fears = 288,
        Keeno_FlyFail = 289,
        Keeno_FlySuccess = 290,
        Keeno_OnTheTree = 299,
        Keeno_OnTheRock = 308,

        Spider_Hide = 293,
        Spider_Show = 294,
        Spider_InvertedOn = 295,
        Spider_Home = 296,
        Spider_Patrol = 317,
        
        /// <summary>
        /// Every playable character has the same Show, Hide and Patrol triple. The Patrol values
        /// run consecutively from 311 (Leo) to 316 (Martik).
        /// </summary>
        Leo_Show = 165,
        Leo_Hide = 166,
        Leo_Patrol = 311,
        
        Tig_Show = 96,
        Tig_Hide = 97,
        Tig_Patrol = 312,
        
        Cuba_Show = 176,
        Cuba_Hide = 177,
        Cuba_Patrol = 313,
        
        Redyara_Show = 167,
        Redyara_Hide = 168,
        Redyara_Patrol = 314,
        
        Mila_Show = 102,
        Mila_Hide = 103,
        Mila_Patrol = 315,
        
        Martik_Show = 104,
        Martik_Hide = 105,
        Martik_Patrol = 316,
        
        /// <summary>
        /// Only one state is declared for the location root.
        /// </summary>
        LocationEntitiesRoot_NewState0 = 8, // Tutorial
        
        QuestTrigger_Inactive = 139,
        QuestTrigger_Active = 140,

        /// <summary>
        /// With the modifier disabled, the camera works without its specific look-at target.
        /// </summary>
        CameraModifier_Disable = 205, // disable camera modifier. camera will work without specific lookAt taget, affecting gameObject, etc.
        CameraModifier_Enable = 206, // enable camera modifier. camera will focus on entity with this modifier.
        /// <summary>
        /// State0 and State1 are scene-specific setups, for the tutorial and for the Wisp dialog
        /// camera.
        /// </summary>
        CameraModifier_State0 = 207, // Tutorial
        CameraModifier_State1 = 208, // Wisp_Dialog camera

        Portal_Active = 159,
        Portal_Inactive = 160,
        
        DirectorCutScene_Stop = 122,
        DirectorCutScene_Play = 123,
        
        Cube_Show = 86,
        /// <summary>
        /// Unlock and Lock toggle whether the cube can be pushed. They do not change its
        /// visibility.
        /// </summary>
        Cube_Unlock = 89, //pushability 
        Cube_Lock = 90, //pushability
        Cube_Hide = 212, // for watching dialog
        
        ExitHub_Unactive = 195, // prohodnoi v HubCity is closed
        ExitHub_Active = 196, // prohodnoi v HubCity is opened
        /// <summary>
        /// Blink is a closed variant, so the exit stays impassable while it blinks.
        /// </summary>
        ExitHub_Blink = 197, // prohodnoi v HubCity is closed and it is blinking
       
        PolozLeafsHeap_Hide = 182,
        PolozLeafsHeap_Rise1 = 183, // dialog with Beaver
        PolozLeafsHeap_Rise2 = 184, // dialog with Feofan

        Owl_Show = 171, // hiden owl is showing
        Owl_Hide = 172, // owl is hiding again
        Owl_Out = 186, // owl is flying away after winter
        
        Hive_Down = 264, // hive lowers
        Hive_Up = 265, // hive rises

        //Places to BlockWay --------------------------------------------------------- ways
        BlockWayBoulder_Unlock = 34,
        BlockWayBoulder_Lock = 35,
        
        BlockWayHummock_Unlock = 91,
        BlockWayHummock_Lock = 92,
        
        BlockWayBush_Unlock = 36,
        BlockWayBush_Lock = 37,
        
        BlockWayTree_Unlock = 118,
        BlockWayTree_Lock = 119,
        
        //Places to BlockWay ---------------------------------------------------------
        LightMothFlow_Hide = 53, // LightMothFlow disable
        LightMothFlow_Show = 54, // LightMothFlow enable
        
        LightMothFlowNew_Hide = 224, // MothFlow hide
        LightMothFlowNew_Show = 225, // MothFlow show

        SearchPlace_Hide = 70, // search container disable
        SearchPlace_Show = 71, // search container enable
        
        InteractiveContainer_Show = 163,
        InteractiveContainer_Hide = 164,
        
        InteractiveContainer2_Show = 180,
        InteractiveContainer2_Hide = 181,
        
        InteractiveContainer3_Show = 278,
        InteractiveContainer3_Hide = 279,
        /// <summary>
        /// Show2 is a second visible variant alongside Show.
        /// </summary>
        InteractiveContainer3_Show2 = 280,
        
        StrawberrysHeap_Show = 187,
        StrawberrysHeap_Hide = 188,

        ViewContainer_Show = 178,
        ViewContainer_Hide = 179,

        FootprintsLeo_Show = 74,
        FootprintsLeo_Hide = 73,

        FootprintsLemming_Show = 169,
        FootprintsLemming_Hide = 170,

        PrintsPoloz_Hide = 120,
        PrintsPoloz_Show = 121,

        PolozGhost_Hide = 136,
        PolozGhost_Show = 137,

        SpecialAction_Off = 133,
        SpecialAction_Active = 134,

        DrumLemming_Hide = 173,
        DrumLemming_Show = 174,
        DrumLemming_PlayMusic = 175,
        
        WispSwampCuba1_Lock = 198,
        WispSwampCuba1_Unlock = 199,
        WispSwampYara2_Lock = 200,
        WispSwampYara2_Unlock = 201,
        WispSwampMila3_Lock = 202,
        WispSwampMila3_Unlock = 203,
        
        Frog_Show = 281,
        /// <summary>
        /// This entry is spelled Frog_Hid, not Frog_Hide, so any lookup by the name pattern "_Hide"
        /// will miss it.
        /// </summary>
        Frog_Hid = 282,

        /// <summary>
        /// The reward entities mirror the Wisp states: the Dissapear entity goes with Wisp_Appear,
        /// and the Appear entity goes with Wisp_Dissapear.
        /// </summary>
        WispRewardDissapear_Hide = 258, // Wisp_Appear location state
        WispRewardDissapear_Show = 259, // Wisp_Appear location state
        WispRewardDissapear_Dissapear = 260, // Wisp_Appear location state

        WispRewardAppear_Hide = 261, // Wisp_Dissapear location state
        WispRewardAppear_Show = 262, // Wisp_Dissapear location state
        WispRewardAppear_Appear = 263, // Wisp_Dissapear location state

        Bees_Follow = 266, // bees is flying around leo
        Bees_GoHome = 267, // bees is getting back to the hive
        
        WispPoint_Hide = 269, // для обучения в деревне
        WispPoint_Show = 270, // для обучения в деревне
        
        Vorobei_Show = 306,
        Vorobei_Hide = 307
    }
}
