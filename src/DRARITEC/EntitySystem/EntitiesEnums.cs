namespace DRARITEC.EntitySystem
{
    /// <summary>
    /// Kind of an entity. The values are implicit, so reordering or inserting members changes the
    /// numbers behind every later member.
    /// </summary>
    public enum EntityType
    {
        Item,
        Character,
        PlaybleCharacter,
        Spawner,
        Waypoint,
        Trigger,
        CameraModifier,
        Portal,
        CameraBrain,
        VirtualCamera,
        PlayableDirector,
        Generic
    }

    /// <summary>
    /// Entity ids carry explicit numbers and are not kept in numeric order. A new id needs a number
    /// not used by any other member, and an existing number must not be changed.
    /// </summary>
    public enum EntityIDs
    {
        /// <summary>
        /// Zero is the default of an unassigned field, so None also stands for "no id", for example
        /// as the default parent in SpawnNewEntity.
        /// </summary>
        None = 0,

        // items
        ItemTest = 9,
        /// <summary>
        /// Item ids follow. Their numbers are spread over the range rather than grouped.
        /// </summary>
        SwampMint = 101,
        DrumKit = 86,
        Branch = 95,
        Berrys = 84,
        ChihFlover = 123,
        HornItem = 130,
        LilyItem = 129,
        Pebble = 122,
        Cone = 121,
        Mushroom = 120,
        LeavePaw = 116,
        SpruceBranches = 117,
        FireFly = 114,
        Strawberry = 85,

        // Characters
        ObjA = 33,
        ObjB = 34,
        ObjD = 35,
        Pandiga = 15,
        Wisp = 104,
        Wolf = 80,
        NPCGeneric = 57,
        // Lemmings
        Poloz = 63,
        LemmingKid = 64,
        LemmingKing = 65,
        LemmingVizier = 66,
        LemmingArtist = 67,
        LemmingGeneric = 68,
        // Birds
        Beaver = 102,
        Feofan = 103,
        //Ghost
        GhostLeo = 109,
        
        /// <summary>
        /// Harz1 to Harz3 each have a matching block of ten states in EntitiesStates.
        /// </summary>
        Harz1 = 110,
        Harz2 = 112,
        Harz3 = 113,
        Keeno = 131,
        Spider = 132,
        
        // Human
        Leo = 2,
        Tig = 11,
        Cuba = 88,
        Redyara = 81,
        Mila = 26,
        Martik = 27,

        // Roots
        LocationEntitiesRoot = 3,
        Bush = 4,
        SwampRoot = 20,
        HubRoot = 21,
        TutorialRoot = 14,
        HolmolesRoot = 16,
        ExampleQuestRoot = 28,
        
        // Spawners
        SpawnerObjA = 30,
        SpawnerObjB = 31,
        SpawnerNPC1 = 36,

        SpawnPoint = 56, // Child for spawners. Other spawners can be parented  to this point

        CliffsRoot = 72,            // для теста холмоли
        DrumKitSpawner = 93,        // спавнер колотушки
        BranchSpawner = 94,         // спавнер ветки
        BerriesSpawner = 97,        // спавнер ягод для держи и корми
        StrawberrySpawner = 98,     // спавнер земляники для держи и корми
        PebbleSpawner =127,         // спавнер камешков для разбросанных камней
        SwampMintSpawner = 100,     // спавнер мяты болотной
        
        // other
        WaypointTest = 5,
        TutorialPoints = 54,

        // Triggers
        TestTrigger = 17,
        TrigC = 32,
        QuestTrigger = 77,

        // Camera model
        CameraModifier = 37,

        // portal for scene changing
        TestPortal = 18,
        Portal = 78,

        // Cameras
        MainCameraBrain = 42,
        HubCameraBrain = 96,
        MixingCamera = 39,
        VirtualCamera = 40,
        BlendListCamera = 41,

        // Dirrector
        DirectorCutScene = 71,

        // example additionals
        Cube = 47,
        
        // portal for changing scene_Hub
        ExitHub = 105,
        
        // Generic
        Generic = 90,

        // light spots
        PolozLeafsHeap = 92,

        Owl = 83,
        Hive = 124,
        
        // sragivatel po syge
        BlockWayBoulder = 51,

        // nastil
        BlockWayHummock = 62,

        // bush
        BlockWayBush = 52,

        // tree
        BlockWayTree = 69,
        /// <summary>
        /// LightMothFlowNew is a separate id (111) with its own states. It is not a renumbering of
        /// LightMothFlow (58).
        /// </summary>
        LightMothFlow = 58,

        LightMothFlowNew = 111,
        
        SearchPlace = 60,
        
        InteractiveContainer = 79,
        InteractiveContainer2 = 91,
        InteractiveContainer3 = 128,
        StrawberrysHeap = 99,
        
        ViewContainer = 89,
        FootprintsLeo = 61,
        FootprintsLemming = 82,
        PrintsPoloz = 70,
        PolozGhost = 76,
        
        SpecialAction = 75,
        DrumLemming = 87,

        /// <summary>
        /// One wisp id per swamp character. Each has Lock and Unlock states.
        /// </summary>
        WispSwampCuba1 = 106,
        WispSwampYara2 = 107,
        WispSwampMila3 = 108,
        
        Frog = 115,

        WispRewardDissapear = 118,
        WispRewardAppear = 119,
        
        Bees = 125,
        
        WispPoint = 126,
        
        // sit only birds  
        Vorobei = 133
    }
}
