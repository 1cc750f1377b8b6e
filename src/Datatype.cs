/*
 * Data kinds with None at zero; most other members share their names with XML_ constants in
 * UIAXMLConsts.
 */
namespace Quest.Tuning.Oracle.UIA
{
    public enum Datatype
    {
        None,
        CollectCriteria,
        AdvancedOption,
        SQLs,
        Gens,
        Schedule,
        StopCondition,
        Goal,
        BestGen,
        UpdateRecentSortingDate,
        TimeslotRefSQL,
        UserData
    }
}
