/*
 * Ids for local notifications, plus single-bit interval values for iOS scheduling.
 */
using DRARITEC.NodeQuestSystem;

namespace DRARITEC.ExtendedNotifications
{
    public enum NotificationId
    {
        CharEnergyRestoredTig = 0,
        CharEnergyRestoredCuba = 1,
        CharEnergyRestoredMartik = 2,
        CharEnergyRestoredLeo = 3,
        CharEnergyRestoredRedyara = 4,
        CharEnergyRestoredMila  = 5,
        AllCharsEnergyRestored = 6,
        NextDay = 7,
        ThreeDays = 8,
        SevenDays = 9,
        CharOffer = 10,
        Test = 11
    }
    
    /// <summary>
    /// The values are bits starting at 1 &lt;&lt; 1, so Era is 2 and Year is 4. Combining Day and
    /// Hour gives 16 | 32 = 48. The enum has no Flags attribute, so combined values print as
    /// numbers.
    /// </summary>
    public enum IosInterval
    {
        None = 0,
        Era = 1 << 1,
        Year = 1 << 2,
        Month = 1 << 3,
        Day = 1 << 4,
        Hour = 1 << 5,
        Minute = 1 << 6,
        Second = 1 << 7,
        Week = 1 << 8,
        Weekday = 1 << 9,
        WeekdayOrdinal = 1 << 10,
        Quarter = 1 << 11
    }
}
