/*
 * Plain stop-condition fields: an Enable flag plus three specific flags, each paired with a
 * percentage or duration value.
 */
using System;

namespace Quest.Tuning.Oracle.UIA
{
    public class StopCondition
    {
        public bool Enable;
        public bool EnablePercentGoal;
        public bool EnableProcessDuration;
        public bool EnableStagnantDuration;
        public int PercentGoal;
        public TimeSpan ProcessDuration;
        public TimeSpan StagnantDuration;
    }
}
