/*
 * Run modes Stopped, Started and Scheduled, with None as the zero default.
 */
namespace Quest.Tuning.Oracle.UIA
{
    public enum RunMode
    {
        None,
        Stopped,
        Started,
        Scheduled
    }
}
