/*
 * Tabs Home, SQL, Process and Result, with None at zero.
 */
namespace Quest.Tuning.Oracle.UIA
{
    public enum UIATab
    {
        None,
        Home,
        SQL,
        Process,
        Result
    }
}
