namespace DRARITEC.NodeQuestSystem.Quests
{
    /// <summary>
    /// Values are stored and compared as numbers, so they are explicit and not sequential with the
    /// names: QUEST1 is 3, QUEST2 is 1, QUEST3 is 2.
    /// </summary>
    public enum QuestIDs
    {
        /// <summary>
        /// Zero means no quest and is used as the default parameter value elsewhere.
        /// </summary>
        None             = 0,
        QUEST1           = 3,// Starter Quest Crimson Wars
        QUEST2           = 1,// Starter Quest Marathon
        QUEST3           = 2,// Starter Quest Song
        QUEST4           = 4,// Main Quest: Intro
        QUEST5           = 5,// Mila Quest: Mila
        QUEST6           = 6,// Blink Quest: Breathing and aerobic activity
        QUEST7           = 7,// Leo Quest: Social Activities
        QUEST8           = 8,// Cuba Quest: Food and Mood
        QUEST9           = 9,// Redyara Quest: Responsibility
        QUEST10          = 10,// Shropp Quest: Mental Health
        QUEST11          = 11,// Mik Quest: Healthy sleep
        QUEST12          = 12,// Pizza party Quest
        QUEST13          = 13,// Main Quest 'B1'
        QUEST14          = 14,// Main Quest 'B2-B3-B4'
        QUEST15          = 15,// Main Quest 'B5'
        QUEST16          = 16,// Main Quest 'B6'
        QUEST17          = 17,// Main Quest 'B7'
        QUEST18          = 18,// Main Quest 'A1'
        QUEST19          = 19,// Main Quest 'A2'
        QUEST20          = 20,// Main Quest 'A3'
        QUEST21          = 21,// Main Quest 'A4'
        /// <summary>
        /// QUEST21 and QUEST22 carry the same comment text but are distinct IDs.
        /// </summary>
        QUEST22          = 22,// Main Quest 'A4'
        QUEST23          = 23,// Main Quest 'A5'
        QUEST24          = 24,// Main Quest 'A6'
        QUEST25          = 25,// Main Quest 'A7'
        QUEST26          = 26,// Main Quest 'A8'
        QUEST27          = 27,// Main Quest 'A9'
        QUEST28          = 28,// Main Quest 'A10'
        QUEST29          = 29,// Main Quest 'A11'
        QUEST30          = 30,// Main Quest 'A12'
        QUEST31          = 31,// Main Quest 'A13'
        QUEST32          = 32,// Main Quest 'A14'
        QUEST33          = 33,// Main Quest 'A15'
        QUEST34          = 34,// Main Quest 'A16'

        /// <summary>
        /// Last ID so far; a new quest needs a number not used above, 36 onwards.
        /// </summary>
        QUEST35          = 35,// Гороскоп

    }
}
