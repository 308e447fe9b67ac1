/*
 * Window ids with explicit numbers that are all distinct but not in declaration order, so list
 * position says nothing about a member's value.
 */
namespace DRARITEC.UI
{
    public enum WindowId        
    {       
        /// <summary>
        /// Being 0, None is what default(WindowId) yields.
        /// </summary>
        None                            = 0,    
        ObbevioLogo                      = 1,
        /// <summary>
        /// Each value is explicit, so reordering lines changes no number; this member is 72 yet
        /// listed third.
        /// </summary>
        GameLogoScreenGameLogoScreen    = 72,
        LoaderScreen                    = 7,    
        GameHUD                         = 4,    
        SettingsWindow                  = 6,
        DownloadProgressWindow          = 8,
        SoundUpscreen                   = 73,
        ParentScreen                    = 74,

        DownloadBundleAllertWindow      = 63,
        DownloadBundleErrorAllertWindow = 64,
        DebugWindow                     = 66,
        AlertWindow                     = 68,
        DownloadWindow                  = 69,
        HUBPresent                      = 70,
        DialogWindow                    = 71,
        HUB                             = 75,
        GoHUBConfirmScreen              = 76,
        ConfirmScreen                   = 77,
        DownloadConfirmScreen           = 78,
        WispScreen                      = 79, 
        GetItemScreenAcorn              = 80,
        GetItemScreenAcorns             = 81, 
        GetItemScreenClay               = 82, 
        GetItemScreenMagicPen           = 83, 
        GetItemScreenPen                = 84, 
        CharactersScreen                = 85, 
        WindowsDebugWindow              = 86, 
        MainOfferMartik                 = 87,
        MainOfferJara                   = 88,
        MainOfferMila                   = 89,
        MainOfferCuba                   = 90,
        QuestsDebugWindow               = 91,
        GetitemScreenBarkHorn           = 92,
        LoadingCircle                   = 93,
        PurchaseScreenLeo               = 94,
        PurchaseScreenCuba              = 95,
        PurchaseScreenMartik            = 96,
        PurchaseScreenMila              = 97,
        PurchaseScreenRedyara           = 98,
        ChanceOffer                     = 99,
        TiredScreen                     = 100,
        ChangeCharFader                 = 101, 
        GetitemScreenFrog               = 102,
        /// <summary>
        /// The highest value is 103. A new member needs a number not already used; 2, 3 and 5 are
        /// among the free ones.
        /// </summary>
        GetItemScreenCrystall           = 103
    }
}
