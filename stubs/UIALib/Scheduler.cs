// Stands in for the analysis engine: index-search schedules. It works out a schedule's next run and, while the program
// runs, starts the search when a run comes due (a timer); no operating-system task is made.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Oracle.UIA;
using Quest.Tuning.SQLWorkload;
using Set = Quest.Tuning.Oracle.UIA.Set;

namespace UIALib
{
  internal class Scheduler
  {
    private readonly Engine FEngine;
    private readonly Timer FTimer;

    public Scheduler(Engine aEngine)
    {
      FEngine = aEngine;
      FTimer = new Timer(Tick, null, 15000, 15000);
    }

    #region occurrences
    /// <summary>
    /// The first run whose window (start, start + Duration) has not passed by aAfter; null when there is none. A
    /// schedule of a system event (start-up, log-on, idle) has no time to compute.
    /// </summary>
    public static Tuple<DateTime, DateTime> Next(WindowsSchedule s, DateTime aAfter)
    {
      if (s == null || !s.Enable || s.Blank)
        return null;
      DateTime lDate = s.StartDate == DateTime.MinValue || s.StartDate == SQLWorkloadXML.ZeroDateTime ? DateTime.Today : s.StartDate.Date;
      DateTime lFirst = lDate + s.StartTime.TimeOfDay;
      DateTime lLast = s.EnableEndDate ? s.EndDate.Date.AddDays(1) : DateTime.MaxValue;
      int lEvery = Math.Max(1, s.Every);
      TimeSpan lLength = s.Duration > TimeSpan.Zero ? s.Duration : TimeSpan.FromDays(1);
      Func<DateTime, bool> lOn;
      TimeSpan lStep = TimeSpan.FromDays(1);
      switch (s.Mode)
      {
        case WindowsScheduleMode.Once:
        case WindowsScheduleMode.During:
          return lFirst + lLength > aAfter ? Tuple.Create(lFirst, lFirst + lLength) : null;
        case WindowsScheduleMode.Hourly:
          lStep = TimeSpan.FromHours(lEvery);
          lOn = d => true;
          break;
        case WindowsScheduleMode.Daily:
          lStep = TimeSpan.FromDays(lEvery);
          lOn = d => true;
          break;
        case WindowsScheduleMode.Weekly:
          List<DayOfWeek> lDays = s.WeekDays != null && s.WeekDays.Count > 0 ? s.WeekDays : new List<DayOfWeek> { lDate.DayOfWeek };
          lOn = d => lDays.Contains(d.DayOfWeek) && ((d.Date - lDate).Days / 7) % lEvery == 0;
          break;
        case WindowsScheduleMode.Monthly:
          lOn = d =>
          {
            if (s.Months != null && s.Months.Count > 0 && !s.Months.Contains(d.Month))
              return false;
            if (s.MonthDayInsteadOfMonthWeekDay)
              return s.MonthDays != null && s.MonthDays.Contains(d.Day);
            int lWeek = s.Week == Week.LAST ? (d.Day + 7 > DateTime.DaysInMonth(d.Year, d.Month) ? (int)Week.LAST : 0) : (d.Day - 1) / 7 + 1;
            return d.DayOfWeek == s.DayOfWeek && lWeek == (int)s.Week;
          };
          break;
        default:
          throw new EngineError("This schedule starts on a system event (start-up, log-on or idle time), which only the operating system's task scheduler can watch. Choose a schedule by date and time.");
      }
      // Repeating runs: step from the first one to the one whose window is still open, for up to ten years.
      for (DateTime lRun = lFirst; lRun < lLast && lRun < lFirst.AddYears(10); lRun += lStep)
      {
        if (lRun + lLength > aAfter && lOn(lRun))
          return Tuple.Create(lRun, lRun + lLength);
      }
      return null;
    }
    #endregion

    /// <summary>Checks the stored schedule: the reply's schedule carries the next run, NoNext or the error message.</summary>
    public void SetSchedule(Request r)
    {
      Set lSet = r.Stored;
      string lDoc;
      lock (lSet)
      {
        WindowsSchedule s = lSet.Schedule ?? r.Set.Schedule;
        Set lReply = lSet.IDCopy();
        if (s == null)
          lReply.Schedule = new WindowsSchedule { ErrorMessage = "The SQL workload has no schedule." };
        else
        {
          s.ErrorMessage = null;
          try
          {
            Tuple<DateTime, DateTime> lNext = Next(s, DateTime.Now);
            s.NoNext = lNext == null;
            lSet.SearchTime = lSet.SearchTime ?? new SearchTime();
            lSet.SearchTime.NextStart = lNext == null ? DateTime.MinValue : lNext.Item1;
          }
          catch (EngineError ex)
          {
            s.ErrorMessage = ex.Message;
          }
          lSet.Schedule = lReply.Schedule = s;
          lReply.SearchTime = lSet.SearchTime;
          FEngine.Touch(lSet);
        }
        lDoc = Engine.Doc(lReply);
      }
      r.Send(lDoc);
    }

    /// <summary>
    /// StartSchedule (and a run come due): searches now when a run's window is open, bounded by its end, then sleeps
    /// until the next run (SCScheduled); when no run is open it only sleeps.
    /// </summary>
    public void StartSchedule(Request r)
    {
      Set lSet = r.Stored;
      Tuple<DateTime, DateTime> lNext;
      lock (lSet)
        lNext = Next(lSet.Schedule, DateTime.Now);
      if (lNext == null)
        throw new EngineError("No matching future occurrence was found for the schedule.");
      if (lNext.Item1 <= DateTime.Now)
      {
        try
        {
          IndexAdvisor.Search(r, lNext.Item2);
        }
        finally
        {
          lock (lSet)
          {
            if (lSet.RunMode == RunMode.Scheduled)
              Sleep(lSet, lNext.Item2);
            FEngine.Touch(lSet);
          }
        }
        if (r.Job.Stopping)
          return;
      }
      else
      {
        lock (lSet)
        {
          lSet.RunMode = RunMode.Scheduled;
          Sleep(lSet, DateTime.Now);
          FEngine.Touch(lSet);
        }
      }
      string lDoc;
      lock (lSet)
      {
        Set lReply = WorkloadStore.Base(lSet);
        lReply.Schedule = lSet.Schedule;
        lDoc = Engine.Doc(lReply);
      }
      r.Send(lDoc);
    }

    /// <summary>Waits for the first run after aAfter, or stops the schedule when there is none (the caller holds the lock).</summary>
    public void Sleep(Set aSet, DateTime aAfter)
    {
      Tuple<DateTime, DateTime> lNext = null;
      try
      {
        lNext = Next(aSet.Schedule, aAfter);
      }
      catch (EngineError)
      {
      }
      aSet.SearchTime = aSet.SearchTime ?? new SearchTime();
      aSet.SearchTime.NextStart = lNext == null ? DateTime.MinValue : lNext.Item1;
      if (lNext == null)
        Rest(aSet);
      else if (!UIAState.IsError(aSet.State))
        aSet.State = SetState.SCScheduled;
    }

    public void Sleep(Set aSet)
    {
      Sleep(aSet, DateTime.Now);
    }

    private static void Rest(Set aSet)
    {
      aSet.RunMode = RunMode.Stopped;
      if (aSet.State == SetState.SCScheduled || UIAState.IsAdviseStageScheduling(aSet.State))
        aSet.State = aSet.Gens != null && aSet.Gens.HasElement() ? SetState.GAPausedIndexes : SetState.SCAllFilled;
    }

    /// <summary>Ends the schedule (and a run of it in progress).</summary>
    public void StopSchedule(Request r)
    {
      Set lSet = r.Stored;
      Job lJob = FEngine.RunningJob(lSet.ID);
      if (lJob != null && (lJob.Command == UIACommand.StartSchedule || lJob.Command == UIACommand.SchedulerStartIndex))
        lJob.StopKind = Quest.Tuning.Common.TXMLOperator.Z_Abort;
      string lDoc;
      lock (lSet)
      {
        Rest(lSet);
        if (lSet.SearchTime != null)
          lSet.SearchTime.NextStart = DateTime.MinValue;
        FEngine.Touch(lSet);
        Set lReply = lSet.IDCopy();
        lReply.State = lSet.State;
        lReply.RunMode = lSet.RunMode;
        lReply.SearchTime = lSet.SearchTime;
        lDoc = Engine.Doc(lReply);
      }
      r.Send(lDoc);
    }

    /// <summary>Starts the search of every scheduled set whose run has come.</summary>
    private void Tick(object aState)
    {
      try
      {
        StartDue();
      }
      catch (Exception ex)
      {
        TLogMessage.SendException(LogCategory.error, ex);
      }
    }

    private void StartDue()
    {
      foreach (Set lSet in FEngine.Store.All())
      {
        Set lDue = null;
        lock (lSet)
        {
          if (lSet.RunMode == RunMode.Scheduled && lSet.SearchTime != null && lSet.SearchTime.NextStart != DateTime.MinValue && lSet.SearchTime.NextStart <= DateTime.Now
            && (lSet.State == SetState.SCScheduled || UIAState.IsAdviseStageScheduling(lSet.State)) && FEngine.RunningJob(lSet.ID) == null)
            lDue = lSet.IDCopy();
        }
        if (lDue == null)
          continue;
        string lXML = "<Command Name=\"" + UIAString.From(UIACommand.SchedulerStartIndex) + "\" Type=\"Oracle\">" + Engine.Doc(lDue) + "</Command>";
        FEngine.StartUnsolicited(new Request { Engine = FEngine, Command = UIACommand.SchedulerStartIndex, Xml = lXML, Set = lDue }, StartSchedule);
      }
    }
  }
}
