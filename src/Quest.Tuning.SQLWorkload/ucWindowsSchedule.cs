using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Quest.Tuning.Common;

namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// Shows when a run happens (at once, or on a schedule: once, every n days, on week days, on month days, at a time
  /// for a duration, from a start date and up to an end date) as a link; the link opens an editor whose OK raises
  /// OnSetSchedule with Yes (a schedule) or No (run at once, a blank schedule). The owner gives the width through
  /// OnGetWidth.
  /// </summary>
  public class ucWindowsSchedule : BaseXtraUserControl
  {
    private const int cHeight = 48;

    public delegate int GetWidthHandler();
    public delegate void SetScheduleHandler(DialogResult aResult);

    public event GetWidthHandler OnGetWidth;
    public event SetScheduleHandler OnSetSchedule;

    public PanelControl pnlWindowSchedulePanel;
    private readonly Label FTitle = new Label();
    private readonly Label FLink = new Label();

    public ucWindowsSchedule()
    {
      pnlWindowSchedulePanel = new PanelControl { Dock = DockStyle.Fill, BorderStyle = BorderStyles.NoBorder, Padding = new Padding(2) };
      FTitle.Text = "Run:";
      FTitle.AutoSize = true;
      FTitle.Dock = DockStyle.Top;
      // A label drawn as a link: it takes no focus, so the owner's border change on focus cannot swallow the click.
      FLink.AutoSize = true;
      FLink.Dock = DockStyle.Top;
      FLink.ForeColor = Color.Blue;
      FLink.Cursor = Cursors.Hand;
      FLink.Font = new Font(Font, FontStyle.Underline);
      FLink.Click += (s, e) => EditSchedule();
      pnlWindowSchedulePanel.Controls.Add(FLink);
      pnlWindowSchedulePanel.Controls.Add(FTitle);
      Controls.Add(pnlWindowSchedulePanel);
      Size = new Size(220, cHeight);
      DisplaySchedule();
    }

    public WindowsSchedule Schedule { get; set; }

    /// <summary>
    /// The schedule is the one the engine runs by (the set is scheduled).
    /// </summary>
    public bool IsSettingInEffect { get; set; }

    public void Clear()
    {
      Schedule = null;
      IsSettingInEffect = false;
      DisplaySchedule();
    }

    public void DisplaySchedule()
    {
      FLink.Text = Describe(Schedule) + (IsSettingInEffect ? " (active)" : string.Empty);
      // Mono sizes a label to one line whatever its MaximumSize: the link is made as high as its text wrapped at that width,
      // measured without the height a longer text gave it (Mono's measure does not go below MinimumSize).
      FLink.MinimumSize = Size.Empty;
      FLink.MinimumSize = new Size(0, FLink.GetPreferredSize(new Size(FLink.MaximumSize.Width, 0)).Height);
      // The control grows with it (three lines did not fit in the height it is made with), never below that height.
      Height = Math.Max(cHeight, pnlWindowSchedulePanel.Padding.Vertical + FTitle.Height + FLink.MinimumSize.Height);
      // A shorter text shrinks the link; the panel paints again what the longer one covered.
      pnlWindowSchedulePanel.Invalidate();
    }

    public void ResetScheduleWidth()
    {
      if (OnGetWidth != null)
      {
        Width = Math.Max(80, OnGetWidth());
        FLink.MaximumSize = new Size(Width - 8, 0);
        DisplaySchedule();
      }
    }

    private static bool IsSet(WindowsSchedule aSchedule)
    {
      return aSchedule != null && !aSchedule.Blank && aSchedule.Mode != WindowsScheduleMode.None;
    }

    /// <summary>
    /// E.g. "Every day at 22:00 for 2h 00m, from 2026-12-09" or "At once, when Start is pressed".
    /// </summary>
    public static string Describe(WindowsSchedule aSchedule)
    {
      if (!IsSet(aSchedule))
        return "At once, when Start is pressed";
      string lEvery;
      switch (aSchedule.Mode)
      {
        case WindowsScheduleMode.Daily:
          lEvery = aSchedule.Every > 1 ? string.Format("Every {0} days", aSchedule.Every) : "Every day";
          break;
        case WindowsScheduleMode.Weekly:
          lEvery = (aSchedule.Every > 1 ? string.Format("Every {0} weeks on ", aSchedule.Every) : "Every week on ")
            + string.Join(", ", (aSchedule.WeekDays ?? new List<DayOfWeek>()).Select(d => d.ToString().Substring(0, 3)));
          break;
        case WindowsScheduleMode.Monthly:
          lEvery = "Monthly on day " + string.Join(", ", aSchedule.MonthDays ?? new List<int>());
          break;
        default:
          lEvery = "Once";
          break;
      }
      string lText = string.Format("{0} at {1:HH:mm} for {2}h {3:00}m, from {4:yyyy-MM-dd}", lEvery, aSchedule.StartTime,
        (int)aSchedule.Duration.TotalHours, aSchedule.Duration.Minutes, aSchedule.StartDate);
      if (aSchedule.EnableEndDate && aSchedule.Mode != WindowsScheduleMode.Once)
        lText += string.Format(" until {0:yyyy-MM-dd}", aSchedule.EndDate);
      return lText;
    }

    private void EditSchedule()
    {
      if (!Enabled)
        return;
      using (ScheduleEditor lEditor = new ScheduleEditor(Schedule))
      {
        if (lEditor.ShowDialog(this) != DialogResult.OK)
          return;
        Schedule = lEditor.Result;
        DisplaySchedule();
        OnSetSchedule?.Invoke(IsSet(Schedule) ? DialogResult.Yes : DialogResult.No);
      }
    }

    /// <summary>
    /// The dialog that edits a schedule.
    /// </summary>
    private class ScheduleEditor : Form
    {
      private static readonly WindowsScheduleMode[] FModes = { WindowsScheduleMode.Once, WindowsScheduleMode.Daily, WindowsScheduleMode.Weekly, WindowsScheduleMode.Monthly };
      private readonly RadioButton FNow = new RadioButton { Text = "Run at once, when Start is pressed", AutoSize = true };
      private readonly RadioButton FScheduled = new RadioButton { Text = "Run on a schedule", AutoSize = true };
      private readonly ComboBox FMode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
      private readonly DateTimePicker FStartDate = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd" };
      private readonly DateTimePicker FStartTime = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "HH:mm", ShowUpDown = true };
      private readonly NumericUpDown FHours = new NumericUpDown { Maximum = 999 };
      private readonly NumericUpDown FMinutes = new NumericUpDown { Maximum = 59 };
      private readonly NumericUpDown FEvery = new NumericUpDown { Minimum = 1, Maximum = 365 };
      private readonly CheckBox[] FDays = new CheckBox[7];
      private readonly TextBox FMonthDays = new TextBox();
      private readonly CheckBox FEnableEnd = new CheckBox { Text = "End on", AutoSize = true };
      private readonly DateTimePicker FEndDate = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd" };
      private readonly Panel FDetails = new Panel();

      public ScheduleEditor(WindowsSchedule aSchedule)
      {
        Text = "Schedule the Index Search";
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterParent;
        MinimizeBox = MaximizeBox = false;
        ShowInTaskbar = false;
        ClientSize = new Size(500, 300);
        FNow.Location = new Point(10, 10);
        FScheduled.Location = new Point(10, 34);
        FDetails.SetBounds(24, 58, 470, 200);
        FMode.Items.AddRange(new object[] { "Once", "Daily", "Weekly", "Monthly" });
        AddRow(0, "Repeat:", FMode);
        AddRow(1, "Start date:", FStartDate);
        AddRow(2, "Start time:", FStartTime);
        AddRow(3, "Run for (h, min):", FHours, FMinutes);
        AddRow(4, "Every (days/weeks):", FEvery);
        FlowLayoutPanel lDays = new FlowLayoutPanel { Size = new Size(336, 24), WrapContents = false };
        for (int i = 0; i < 7; i++)
        {
          FDays[i] = new CheckBox { Text = ((DayOfWeek)i).ToString().Substring(0, 2), AutoSize = true, Tag = (DayOfWeek)i };
          lDays.Controls.Add(FDays[i]);
        }
        AddRow(5, "On week days:", lDays);
        AddRow(6, "On month days:", FMonthDays);
        FDetails.Controls.Add(FEnableEnd);
        FEnableEnd.Location = new Point(0, 7 * 26 + 3);
        FEndDate.SetBounds(130, 7 * 26, 110, 20);
        FDetails.Controls.Add(FEndDate);
        Button lOK = new Button { Text = "OK", Location = new Point(330, 266), DialogResult = DialogResult.OK };
        Button lCancel = new Button { Text = "Cancel", Location = new Point(414, 266), DialogResult = DialogResult.Cancel };
        Controls.AddRange(new Control[] { FNow, FScheduled, FDetails, lOK, lCancel });
        AcceptButton = lOK;
        CancelButton = lCancel;
        FNow.CheckedChanged += (s, e) => Endisable();
        FMode.SelectedIndexChanged += (s, e) => Endisable();
        FEnableEnd.CheckedChanged += (s, e) => Endisable();
        FormClosing += (s, e) => e.Cancel = DialogResult == DialogResult.OK && !IsValid();
        ShowSchedule(aSchedule);
      }

      private void AddRow(int aRow, string aLabel, params Control[] aControls)
      {
        FDetails.Controls.Add(new Label { Text = aLabel, AutoSize = true, Location = new Point(0, aRow * 26 + 3) });
        int lLeft = 130;
        foreach (Control lControl in aControls)
        {
          lControl.Location = new Point(lLeft, aRow * 26);
          if (!(lControl is FlowLayoutPanel))
            lControl.Width = aControls.Length > 1 ? 50 : 110;
          lLeft += lControl.Width + 6;
          FDetails.Controls.Add(lControl);
        }
      }

      private void ShowSchedule(WindowsSchedule aSchedule)
      {
        bool lSet = IsSet(aSchedule);
        WindowsSchedule s = lSet ? aSchedule : new WindowsSchedule
        {
          Mode = WindowsScheduleMode.Daily, StartDate = DateTime.Today, StartTime = DateTime.Today.AddHours(22),
          Duration = TimeSpan.FromHours(2), Every = 1, EndDate = DateTime.Today.AddMonths(1)
        };
        int lMode = Array.IndexOf(FModes, s.Mode);
        FMode.SelectedIndex = lMode >= 0 ? lMode : 1;
        FNow.Checked = !lSet;
        FScheduled.Checked = lSet;
        FStartDate.Value = s.StartDate < FStartDate.MinDate ? DateTime.Today : s.StartDate;
        FStartTime.Value = DateTime.Today + (s.StartTime < FStartTime.MinDate ? TimeSpan.FromHours(22) : s.StartTime.TimeOfDay);
        FHours.Value = Math.Min(FHours.Maximum, (int)s.Duration.TotalHours);
        FMinutes.Value = s.Duration.Minutes;
        FEvery.Value = Math.Max(1, Math.Min(365, s.Every));
        foreach (CheckBox lDay in FDays)
          lDay.Checked = s.WeekDays != null && s.WeekDays.Contains((DayOfWeek)lDay.Tag);
        FMonthDays.Text = string.Join(", ", s.MonthDays ?? new List<int> { 1 });
        FEnableEnd.Checked = s.EnableEndDate;
        FEndDate.Value = s.EndDate < FEndDate.MinDate ? DateTime.Today.AddMonths(1) : s.EndDate;
        Endisable();
      }

      private void Endisable()
      {
        WindowsScheduleMode lMode = FModes[FMode.SelectedIndex];
        FDetails.Enabled = FScheduled.Checked;
        FEvery.Enabled = lMode == WindowsScheduleMode.Daily || lMode == WindowsScheduleMode.Weekly;
        foreach (CheckBox lDay in FDays)
          lDay.Enabled = lMode == WindowsScheduleMode.Weekly;
        FMonthDays.Enabled = lMode == WindowsScheduleMode.Monthly;
        FEnableEnd.Enabled = lMode != WindowsScheduleMode.Once;
        FEndDate.Enabled = FEnableEnd.Enabled && FEnableEnd.Checked;
      }

      private List<int> MonthDays()
      {
        List<int> lDays = new List<int>();
        foreach (string lPart in FMonthDays.Text.Split(new[] { ',', ' ', ';' }, StringSplitOptions.RemoveEmptyEntries))
        {
          int lDay;
          if (int.TryParse(lPart, out lDay) && lDay >= 1 && lDay <= 31 && !lDays.Contains(lDay))
            lDays.Add(lDay);
        }
        lDays.Sort();
        return lDays;
      }

      /// <summary>
      /// Takes the typed numbers into the boxes' values: Mono's NumericUpDown does not take the first text typed into
      /// a box whose value was never changed, and reads its old value.
      /// </summary>
      private void TakeTyped()
      {
        foreach (NumericUpDown lBox in new[] { FHours, FMinutes, FEvery })
        {
          decimal lValue;
          if (decimal.TryParse(lBox.Text, out lValue))
            lBox.Value = Math.Max(lBox.Minimum, Math.Min(lBox.Maximum, lValue));
        }
      }

      private bool IsValid()
      {
        TakeTyped();
        if (FNow.Checked)
          return true;
        string lError = null;
        WindowsScheduleMode lMode = FModes[FMode.SelectedIndex];
        if (FHours.Value == 0 && FMinutes.Value == 0)
          lError = "Set how long each run lasts.";
        else if (lMode == WindowsScheduleMode.Weekly && !FDays.Any(d => d.Checked))
          lError = "Pick at least one week day.";
        else if (lMode == WindowsScheduleMode.Monthly && MonthDays().Count == 0)
          lError = "Give the days of the month (1 to 31), separated by commas.";
        else if (FEnableEnd.Enabled && FEnableEnd.Checked && FEndDate.Value.Date < FStartDate.Value.Date)
          lError = "The end date is before the start date.";
        if (lError != null)
          System.Windows.Forms.MessageBox.Show(this, lError, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return lError == null;
      }

      /// <summary>
      /// The schedule edited; a blank one for a run at once.
      /// </summary>
      public WindowsSchedule Result
      {
        get
        {
          if (FNow.Checked)
            return new WindowsSchedule { Blank = true };
          TakeTyped();
          WindowsScheduleMode lMode = FModes[FMode.SelectedIndex];
          WindowsSchedule s = new WindowsSchedule();
          s.Mode = lMode;
          s.Enable = true;
          s.StartDate = FStartDate.Value.Date;
          s.StartTime = FStartDate.Value.Date + FStartTime.Value.TimeOfDay;
          s.Duration = new TimeSpan((int)FHours.Value, (int)FMinutes.Value, 0);
          s.Every = lMode == WindowsScheduleMode.Daily || lMode == WindowsScheduleMode.Weekly ? (int)FEvery.Value : 1;
          if (lMode == WindowsScheduleMode.Weekly)
            s.WeekDays = FDays.Where(d => d.Checked).Select(d => (DayOfWeek)d.Tag).ToList();
          if (lMode == WindowsScheduleMode.Monthly)
          {
            s.MonthDays = MonthDays();
            s.Months = Enumerable.Range(1, 12).ToList();
            s.MonthDayInsteadOfMonthWeekDay = true;
          }
          s.EnableEndDate = lMode != WindowsScheduleMode.Once && FEnableEnd.Checked;
          s.EndDate = FEndDate.Value.Date;
          return s;
        }
      }
    }
  }
}
