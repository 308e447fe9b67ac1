/*
 * Names three comparison outcomes; Bigger is value 0 and therefore the default.
 */
namespace DRARITEC.NodeQuestSystem.Nodes.AdditionalTypes
{
    public enum CompareIntType
    {
        Bigger,
        Less,
        Equal
    }
}
