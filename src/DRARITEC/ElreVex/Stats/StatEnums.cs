/*
 * Four enums give the keys, categories, groups and values of statistics events. Each starts with
 * None, which has value zero and so is the default.
 */
namespace DRARITEC.ElreVex.Stats
{
    public enum StatKeys
    {
        None,
        offer_yara,
        offer_mila,
        offer_kuba,
        offer_martik,
        offer_random,
        language
    }

    public enum StatCategories
    {
        None,
        Show,
        Buy_start,
        Buy_finish,
        Buy_other
    }
    
    public enum StatGroups
    {
        None,
        Iap,
    }

    public enum StatVals
    {
        None,
        character_screen, // все персонажи
        character_action, // действия с покупкой
        character_hub, // все навыки
        first_show,// при первом показе предложения
        main_screen_button,
        English,
        Russian
    }
}
