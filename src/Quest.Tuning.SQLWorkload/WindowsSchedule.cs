using System;
using System.Collections.Generic;

namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// When a scheduled index search runs: from StartDate at StartTime for Duration, repeating by
  /// Mode every Every days/weeks/months (weekly on WeekDays; monthly in Months on MonthDays, or
  /// on the Week's DayOfWeek), until EndDate when EnableEndDate. Blank means nothing was set.
  /// NoNext and ErrorMessage are the engine's verdict on the setting.
  /// </summary>
  public class WindowsSchedule
  {
    public WindowsScheduleMode Mode { get; set; }
    public bool Enable { get; set; }
    public bool Blank { get; set; }
    public DateTime StartDate { get; set; }
    public DateTime StartTime { get; set; }
    public TimeSpan Duration { get; set; }
    public bool EnableEndDate { get; set; }
    public DateTime EndDate { get; set; }
    public int Every { get; set; }
    public List<DayOfWeek> WeekDays { get; set; }
    public List<int> Months { get; set; }
    public List<int> MonthDays { get; set; }
    public bool MonthDayInsteadOfMonthWeekDay { get; set; }
    public Week Week { get; set; }
    public DayOfWeek DayOfWeek { get; set; }
    public int IdleMinute { get; set; }
    public bool NoNext { get; set; }
    public string ErrorMessage { get; set; }
  }
}
