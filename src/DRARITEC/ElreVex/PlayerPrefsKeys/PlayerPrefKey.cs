/*
 * Names the player-prefs entries, among them settings, energy, saves, the current character, offer
 * flags and the stored screen width and height.
 */
namespace DRARITEC.ElreVex.PlayerPrefsKeys
{
    public enum PlayerPrefKey
    {
        GameSettings,
        CharactersEnergy,
        GameSaves,
        CurrentCharacter,
        ChanceOffer,
        PurchaseLeo,
        ShowRating,
        ChanceOfferFirstTime,
        ChanceOfferQuestState,
        ScreenResolutionWidth,
        ScreenResolutionHeight,
    }
}
