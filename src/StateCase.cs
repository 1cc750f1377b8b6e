/*
 * Enumerates state cases with None at zero; the Error members split into can start, can't start
 * and still scheduling.
 */
namespace Quest.Tuning.Oracle.UIA
{
    public enum StateCase
    {
        None,
        AbortedMustReset,
        StoppedCanStart,
        StoppedCanSchedule,
        BeginningOrEnding,
        StartRunning,
        ScheduleRunning,
        ScheduleSleeping,
        Ending,
        EndBySchedule,
        ErrorCanStart,
        ErrorCantStart,
        ErrorStillScheduling
    }
}
