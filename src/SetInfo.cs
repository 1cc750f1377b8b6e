/*
 * Plain records read by Set: SetInfo supplies its create, modified and sorting times, SearchTime
 * its start and stop times.
 */
using System;

namespace Quest.Tuning.Oracle.UIA
{
    public class SetInfo
    {
        public int NumGen;
        public DateTime CreateTime;
        public DateTime ModifiedTime;
        public DateTime RecentSorting;
    }

    public class SearchTime
    {
        public DateTime LastStart;
        public DateTime LastStop;
        public DateTime CurrentStart;
        public DateTime CurrentStop;
        public DateTime NextStart;
    }
}
