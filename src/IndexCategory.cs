/*
 * Index categories; None is zero, the value of an unset IndexCategory.
 */
namespace Quest.Tuning.Oracle.UIA
{
    public enum IndexCategory
    {
        None,
        Current,
        OtherRecommended,
        Existing,
        NonExisting
    }
}
