using System;
using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// Edits a duration in hours and minutes, or, when EndTimeVisible, as an end time after the start given to
  /// SetStart. With CapWithInNextDay the end lies within a day of the start. Duration is kept as it is typed, so it
  /// can still be read after the control is closed and disposed.
  /// </summary>
  public class ucEndTimeOrDuration : BaseXtraUserControl
  {
    private readonly NumericUpDown FHours = new NumericUpDown();
    private readonly NumericUpDown FMinutes = new NumericUpDown();
    private readonly CheckBox FUseEndTime = new CheckBox();
    private readonly DateTimePicker FEndTime = new DateTimePicker();
    private DateTime FStart = DateTime.Now;
    private TimeSpan FDuration;
    private bool FShowing;

    public ucEndTimeOrDuration()
    {
      // Its own font, so a popup's font does not change the size its host reads before showing it.
      Font = new Font(Font, Font.Style);
      Label lHours = new Label { Text = "Hours", AutoSize = true, Location = new Point(4, 6) };
      Label lMinutes = new Label { Text = "Minutes", AutoSize = true, Location = new Point(74, 6) };
      FHours.SetBounds(4, 24, 62, 20);
      FHours.Maximum = 9999;
      FMinutes.SetBounds(74, 24, 62, 20);
      FMinutes.Maximum = 59;
      FUseEndTime.SetBounds(4, 50, 80, 20);
      FUseEndTime.Text = "End at";
      FEndTime.SetBounds(86, 50, 140, 20);
      FEndTime.Format = DateTimePickerFormat.Custom;
      FEndTime.CustomFormat = "yyyy-MM-dd HH:mm";
      // Taken from the texts shown (a spin's value change shows its text too): Mono takes a box's first keystroke after
      // it set the text itself for its own change and never commits that value, so a commit of one box read the other's old value.
      FHours.TextChanged += (s, e) => TakeDuration(Typed(FHours), Typed(FMinutes));
      FMinutes.TextChanged += (s, e) => TakeDuration(Typed(FHours), Typed(FMinutes));
      FEndTime.ValueChanged += (s, e) => TakeEndTime();
      FUseEndTime.CheckedChanged += (s, e) => { FEndTime.Enabled = FUseEndTime.Checked; FHours.Enabled = FMinutes.Enabled = !FUseEndTime.Checked; };
      Controls.AddRange(new Control[] { lHours, FHours, lMinutes, FMinutes, FUseEndTime, FEndTime });
      CapWithInNextDay = true;
      EndTimeVisible = true;
    }

    /// <summary>
    /// An end time earlier than the start means the next day, and no duration passes one day.
    /// </summary>
    public bool CapWithInNextDay { get; set; }

    public bool EndTimeVisible
    {
      get { return FUseEndTime.Visible; }
      set
      {
        FUseEndTime.Visible = FEndTime.Visible = value;
        FUseEndTime.Checked = false;
        FEndTime.Enabled = false;
        Size = new Size(value ? 232 : 142, value ? 76 : 50);
      }
    }

    public TimeSpan Duration
    {
      get { return FDuration; }
      set
      {
        FDuration = Cap(value < TimeSpan.Zero ? TimeSpan.Zero : value);
        ShowDuration(FDuration);
      }
    }

    public void SetStart(DateTime aStart)
    {
      FStart = aStart;
      ShowDuration(FDuration);
    }

    private TimeSpan Cap(TimeSpan aDuration)
    {
      return CapWithInNextDay && aDuration > TimeSpan.FromDays(1) ? TimeSpan.FromDays(1) : aDuration;
    }

    private void ShowDuration(TimeSpan aDuration)
    {
      if (IsDisposed)
        return;
      FShowing = true;
      try
      {
        FHours.Value = Math.Min(FHours.Maximum, (int)aDuration.TotalHours);
        FMinutes.Value = aDuration.Minutes;
        FEndTime.Value = FStart + aDuration;
      }
      finally
      {
        FShowing = false;
      }
    }

    private static int Typed(NumericUpDown aSpin)
    {
      int lValue;
      return int.TryParse(aSpin.Text, out lValue) ? lValue : (int)aSpin.Value;
    }

    private void TakeDuration(int aHours, int aMinutes)
    {
      if (FShowing)
        return;
      FDuration = Cap(new TimeSpan(Math.Max(0, aHours), Math.Max(0, Math.Min(59, aMinutes)), 0));
      FShowing = true;
      FEndTime.Value = FStart + FDuration;
      FShowing = false;
    }

    private void TakeEndTime()
    {
      if (FShowing || !FUseEndTime.Checked)
        return;
      TimeSpan lDuration = FEndTime.Value - FStart;
      if (CapWithInNextDay && lDuration < TimeSpan.Zero)
        lDuration = lDuration.Add(TimeSpan.FromDays(Math.Ceiling(-lDuration.TotalDays)));
      Duration = new TimeSpan(lDuration.Days, lDuration.Hours, lDuration.Minutes, 0);
    }
  }
}
