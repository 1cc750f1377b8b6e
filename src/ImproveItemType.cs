/*
 * Internal to its assembly; improvement measures with None as the zero default.
 */
namespace Quest.Tuning.Oracle.UIA
{
    internal enum ImproveItemType
    {
        None,
        NumSQL,
        NumAffectedSQL,
        Cost,
        CPU,
        IO,
        Time
    }
}
