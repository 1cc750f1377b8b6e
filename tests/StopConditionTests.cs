/*
 * Drives the main window on the UI thread to check how the Process tab shows, edits and saves each
 * workload's stop conditions, schedule text, collection summary and advanced options. Each test
 * first collects workloads through Collect, which creates a set and runs its collection by
 * controller commands. It then opens the window inside TestWorld.InUI, reaches the page through
 * OpenProcessTab and acts on its controls. What the screen shows is captured into locals inside
 * the UI callback and asserted only after the window is disposed, together with what Stored or
 * Search read back from the controller. The Controller collection keeps these tests from running
 * in parallel with other tests of that collection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.TabComponent;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Oracle.UIA;
using Quest.Tuning.SQLWorkload;
using Xunit;
using CollectCriteria = Quest.Tuning.Oracle.SQLWorkload.CollectCriteria;
using Set = Quest.Tuning.Oracle.UIA.Set;

namespace OptimizeIndexes.Tests
{
  /// <summary>
  /// The Process tab's stop conditions and advanced options in the main window as the program builds it, on workloads
  /// collected from the sample database (its SQL area or a statement given) through the controller and the engine
  /// stand-in.
  /// </summary>
  [Collection("Controller")]
  public class StopConditionTests : IDisposable
  {
    /// <summary>
    /// The connection profile every command here uses, both as the workload's target and as its
    /// collection source.
    /// </summary>
    private const string cProfile = "SYSTEM@ORCL";
    /// <summary>
    /// The three stop-condition controls: percent goal, stagnant duration and total duration; the
    /// bool arrays the tests build follow this order.
    /// </summary>
    private static readonly string[] cBoxes = { "chkRchEdtPercent", "chkRchEdtStagnantDuration", "chkRchEdtTotalDuration" };
    /// <summary>
    /// xUnit creates one instance per test, so each test gets its own world, released in Dispose.
    /// </summary>
    private readonly TestWorld FWorld = new TestWorld("stop-tests", true);

    public void Dispose()
    {
      FWorld.Dispose();
    }

    /// <summary>A workload collected as SALES: from the SQL area, the statements SALES parsed for aModule; else the statements aManual.</summary>
    private string Collect(string aName, string aModule, params string[] aManual)
    {
      // NewSet answers with a list of sets; the first carries the new ID that every later command
      // for this workload addresses.
      string lID = ((List<Set>)FWorld.Run(UIACommand.NewSet, new Set { Name = aName }))[0].ID;
      // By default the workload collects from the SQL area what SALES parsed, narrowed to aModule,
      // and starts in SetupCriteria.
      Set lCriteria = new Set
      {
        ID = lID, State = SetState.SetupCriteria, ConnectionProfile = cProfile, ParsingSchema = "SALES", SourceConnectionProfile = cProfile, SourceParsingSchema = "SALES",
        CollectCriteria = new CollectCriteria { Source = CollectSource.SQLArea, SQLSchema = "SALES", Module = aModule }
      };
      // Manual statements replace the SQL-area criteria entirely, so aModule has no effect then.
      if (aManual.Length > 0)
      {
        lCriteria.CollectCriteria = new CollectCriteria { Source = CollectSource.Manual, ScannedSQLs = new ScannedSQLs() };
        // Statements get 1-based string IDs in argument order and are all selected; three
        // statements get "1", "2" and "3".
        lCriteria.CollectCriteria.ScannedSQLs.AddRange(aManual.Select((t, i) => new ScannedSQL { ID = (i + 1).ToString(), Selected = true, SQLText = t }));
      }
      // The criteria are stored first, and StartCollect is then run with the same set.
      FWorld.Run(UIACommand.ModifyCollectCriteria, lCriteria);
      FWorld.Run(UIACommand.StartCollect, lCriteria);
      return lID;
    }

    private StopCondition Stored(string aID)
    {
      // Asks for the StopCondition datatype only; the answer may come in several sets, so the
      // first non-null stop condition is returned, or null when none was ever saved.
      return ((List<Set>)FWorld.Run(UIACommand.LoadSet, new Set { ID = aID, Datatypes = new List<Datatype> { Datatype.StopCondition } }))
        .Select(s => s.StopCondition).FirstOrDefault(s => s != null);
    }

    /// <summary>
    /// The user opens the workload from Home's list and clicks the Process tab; then the page's loads and saves are
    /// answered (nothing more arrives), so none is left on its way to a window that is gone.
    /// </summary>
    private ucUIAAdvise OpenProcessTab(Form aWindow, string aName)
    {
      // There is one header control throughout; it is visible only while a workload is open, and
      // Home is clicked only then to get back to the list.
      ucThirdPageTabControl lHeader = TestWorld.Find<ucThirdPageTabControl>(aWindow, t => true);
      if (lHeader != null && lHeader.Visible)
        TestWorld.Click(TestWorld.Find<LinkLabel>(lHeader, l => l.Text == "Home"));
      // Waits for Home to list a visible label with the workload's name before clicking it.
      TestWorld.Pump(() => TestWorld.Find<Label>(aWindow, l => l.Visible && l.Name == "name" && l.Text == aName) != null);
      TestWorld.Click(TestWorld.Find<Label>(aWindow, l => l.Visible && l.Name == "name" && l.Text == aName));
      // The workload counts as open once the header is visible and shows its name.
      TestWorld.Pump(() => lHeader.Visible && lHeader.SessionName == aName);
      // PageSecond is the Process tab.
      lHeader.SelectedTabPage = lHeader.PageSecond;
      ucUIAAdvise lPage = null;
      // The assignment inside the condition keeps the page found on the pass that ends the wait.
      TestWorld.Pump(() => (lPage = TestWorld.Find<ucUIAAdvise>(aWindow, p => p.Visible)) != null);
      FWorld.Settle();
      return lPage;
    }

    /// <summary>The indexes the search recommends for the workload, as "TABLE(COLUMNS) TYPE".</summary>
    private List<string> Search(string aID)
    {
      // Starting the index search adds a generation to the workload.
      FWorld.Run(UIACommand.StartIndex, new Set { ID = aID, ConnectionProfile = cProfile, ParsingSchema = "SALES" });
      Gens lGens = new Gens();
      // LoadSet may answer in several parts; merging their Gens into one collection lets GetLatest
      // pick the newest generation.
      foreach (Set lPart in (List<Set>)FWorld.Run(UIACommand.LoadSet, new Set { ID = aID, Datatypes = new List<Datatype> { Datatype.Gens } }))
        if (lPart.Gens != null)
          lGens.Update(lPart.Gens);
      // The summary is asked for that one generation only, so Gens[0] of each answer is that
      // generation.
      Set lAsk = new Set { ID = aID, Gens = new Gens() };
      lAsk.Gens.Add(new Gen { ID = lGens.GetLatest().ID });
      // Indexes from every part are flattened, formatted and sorted, so two searches compare as
      // lists whatever their order; table T with columns A and B of type BITMAP gives "T(A,B)
      // BITMAP".
      return ((List<Set>)FWorld.Run(UIACommand.LoadGenSummary, lAsk)).Where(s => s.Gens != null && s.Gens[0].Indexes != null).SelectMany(s => s.Gens[0].Indexes)
        .Select(i => i.TableName + "(" + string.Join(",", i.Columns) + ") " + i.IndexTypeString).OrderBy(x => x).ToList();
    }

    private static CheckBox Tick(ucUIAAdvise aPage, string aBox)
    {
      // The check box is the first CheckBox inside the ucCheckRichEdit named aBox.
      return TestWorld.Find<CheckBox>(TestWorld.Find<ucCheckRichEdit>(aPage, c => c.Name == aBox), c => true);
    }

    [Fact]
    public void AnotherWorkloadsProcessTabShowsItsOwnStopConditions()
    {
      // Two workloads of different modules; only Ticked has its boxes clicked.
      string lTicked = Collect("Ticked", "OrderEntry");
      string lPlain = Collect("Plain", "Billing");
      bool[] lShown = null;
      TestWorld.InUI(() =>
      {
        using (Form lWindow = FWorld.ShowMainWindow())
        {
          ucUIAAdvise lPage = OpenProcessTab(lWindow, "Ticked");
          foreach (string lBox in cBoxes)
            TestWorld.Click(Tick(lPage, lBox));
          // Going through Home to another workload must not carry the ticks over to its page.
          lPage = OpenProcessTab(lWindow, "Plain");
          lShown = cBoxes.Select(b => Tick(lPage, b).Checked).ToArray();
        }
      });
      Assert.Equal(new[] { false, false, false }, lShown);
      // Null means nothing was ever saved for Plain, so the clicks went to Ticked's set alone.
      Assert.Null(Stored(lPlain));
      StopCondition lSaved = Stored(lTicked);
      // All three clicks were saved as Ticked's enable flags.
      Assert.True(lSaved.EnablePercentGoal && lSaved.EnableStagnantDuration && lSaved.EnableProcessDuration);
    }

    [Fact]
    public void TheStopConditionValuesAreLinksOnceThePageHasLoaded()
    {
      Collect("Orders", "OrderEntry");
      List<Color> lColours = new List<Color>();
      TestWorld.InUI(() =>
      {
        using (Form lWindow = FWorld.ShowMainWindow())
        {
          ucUIAAdvise lPage = OpenProcessTab(lWindow, "Orders");
          foreach (string lBox in cBoxes)
          {
            // The RichEdit shows each condition's text with its value.
            RichTextBox lText = TestWorld.Find<ucCheckRichEdit>(lPage, c => c.Name == lBox).RichEdit;
            // The first '0' of the text is taken as a character of the value, and one character is
            // selected to read its colour.
            lText.Select(lText.Text.IndexOf('0'), 1);
            lColours.Add(lText.SelectionColor);
          }
        }
      });
      // Compared by ARGB because Color.Blue is a named colour while a colour read back is not, and
      // Color equality would fail on that alone.
      Assert.All(lColours, c => Assert.Equal(Color.Blue.ToArgb(), c.ToArgb()));
    }

    [Fact]
    public void ARunSetBackToAtOnceShowsTheSearchTimeLimitAndRepaintsTheRunLink()
    {
      string lID = Collect("Nightly", "OrderEntry");
      // A daily schedule from 22:00 lasting two hours, stored before the window opens.
      WindowsSchedule lNightly = new WindowsSchedule
      {
        Mode = WindowsScheduleMode.Daily, Enable = true, Every = 1, StartDate = DateTime.Today, StartTime = DateTime.Today.AddHours(22), Duration = TimeSpan.FromHours(2)
      };
      FWorld.Run(UIACommand.ModifyAdviseCriteria, new Set { ID = lID, Schedule = lNightly, Datatypes = new List<Datatype> { Datatype.Schedule } });
      bool lHidden = false, lShown = false, lRepainted = false, lBlank = false;
      TestWorld.InUI(() =>
      {
        using (Form lWindow = FWorld.ShowMainWindow())
        {
          ucUIAAdvise lPage = OpenProcessTab(lWindow, "Nightly");
          ucCheckRichEdit lLimit = TestWorld.Find<ucCheckRichEdit>(lPage, c => c.Name == "chkRchEdtTotalDuration");
          // While the workload is scheduled, the total-duration condition is hidden.
          lHidden = !lLimit.Visible;
          // The user clicks the run link and picks "Run at once, when Start is pressed".
          ucWindowsSchedule lRun = TestWorld.Find<ucWindowsSchedule>(lPage, c => true);
          // Every = 1 in daily mode gives a link text beginning "Every day".
          Label lLink = TestWorld.Find<Label>(lRun, l => l.Text.StartsWith("Every day"));
          // The width of the longer text, measured before the schedule changes.
          int lLong = lLink.Width;
          // What the longer text covered is painted again once the link has shrunk.
          lRun.pnlWindowSchedulePanel.Invalidated += (s, e) => lRepainted |= lLink.Width < lLong && e.InvalidRect.Right >= lLong;
          // Polls every 50 ms for a visible form of type ScheduleEditor, found by its type name
          // among the open forms; it stops itself before acting, so the editor is answered once.
          Timer lTimer = new Timer { Interval = 50 };
          lTimer.Tick += (s, e) =>
          {
            Form lEditor = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "ScheduleEditor" && f.Visible);
            if (lEditor == null)
              return;
            lTimer.Stop();
            // Picks "Run at once" and accepts the editor through its AcceptButton.
            TestWorld.Find<RadioButton>(lEditor, r => r.Text.StartsWith("Run at once")).Checked = true;
            ((Button)lEditor.AcceptButton).PerformClick();
          };
          lTimer.Start();
          TestWorld.Click(lLink);
          // The timer is disposed once the click has returned.
          lTimer.Dispose();
          FWorld.Settle();
          // Created is checked too, so the control has a handle and is not only flagged visible.
          lShown = lLimit.Visible && lLimit.Created;
          // Nothing of the longer text shows beside the shorter one.
          Rectangle lCovered = lRun.pnlWindowSchedulePanel.RectangleToScreen(Rectangle.FromLTRB(lLink.Right, lLink.Top, lLink.Left + lLong, lLink.Bottom));
          using (Bitmap lShot = new Bitmap(lCovered.Width, lCovered.Height))
          {
            using (Graphics lGraphics = Graphics.FromImage(lShot))
              lGraphics.CopyFromScreen(lCovered.Location, Point.Empty, lCovered.Size);
            // Every pixel must equal the panel's back colour; index i maps to (i % width, i /
            // width), so with width 10, i = 23 is x 3, y 2.
            lBlank = Enumerable.Range(0, lShot.Width * lShot.Height).All(i => lShot.GetPixel(i % lShot.Width, i / lShot.Width).ToArgb() == lRun.pnlWindowSchedulePanel.BackColor.ToArgb());
          }
        }
      });
      Assert.True(lHidden);
      Assert.True(lShown);
      Assert.True(lRepainted);
      Assert.True(lBlank);
    }

    [Fact]
    public void TheHoursTypedIntoTheSearchTimeEditorAreKept()
    {
      string lID = Collect("Orders", "OrderEntry");
      TestWorld.InUI(() =>
      {
        using (Form lWindow = FWorld.ShowMainWindow())
        {
          ucUIAAdvise lPage = OpenProcessTab(lWindow, "Orders");
          RichTextBox lLink = TestWorld.Find<ucCheckRichEdit>(lPage, c => c.Name == "chkRchEdtTotalDuration").RichEdit;
          // Calls the protected OnLinkClicked by reflection with link text "0:00:00", as a click
          // on the value would, which opens the stop-condition popup.
          typeof(RichTextBox).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lLink, new object[] { new QLinkClickedEventArgs("0:00:00", "") });
          // The popup is read from the page's private field popupCtrlStopCondition.
          DevExpressPopupContainerControl lPopup = (DevExpressPopupContainerControl)typeof(ucUIAAdvise).GetField("popupCtrlStopCondition", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(lPage);
          // The user types 2 into Hours, tabs on, types 10 into Minutes and clicks outside.
          TextBox[] lBoxes = TestWorld.FindAll<NumericUpDown>((Control)lPopup.Tag, n => true).Select(n => n.Controls.OfType<TextBox>().Single()).ToArray();
          // Focus comes before each edit, as it would when typing, so leaving Hours for Minutes is
          // seen by the page.
          lBoxes[0].Focus();
          lBoxes[0].Text = "2";
          lBoxes[1].Focus();
          // Minutes passes through "1" before "10", as keystrokes would, so only the last value
          // may be kept.
          lBoxes[1].Text = "1";
          lBoxes[1].Text = "10";
          // Closes the popup as a click outside it would.
          lPopup.ClosePopupByOwnerEdit();
          FWorld.Settle();
        }
      });
      // Two hours typed into Hours and 10 into Minutes give 2:10:00.
      Assert.Equal(new TimeSpan(2, 10, 0), Stored(lID).ProcessDuration);
    }

    [Fact]
    public void AScheduleTextOfThreeLinesShowsWhole()
    {
      string lID = Collect("Quarterly", "OrderEntry");
      WindowsSchedule lWeekly = new WindowsSchedule
      {
        Mode = WindowsScheduleMode.Weekly, Enable = true, Every = 12, WeekDays = Enum.GetValues(typeof(DayOfWeek)).Cast<DayOfWeek>().ToList(), StartDate = DateTime.Today,
        StartTime = DateTime.Today.AddHours(22), Duration = TimeSpan.FromHours(2), EnableEndDate = true, EndDate = DateTime.Today.AddMonths(6)
      };
      FWorld.Run(UIACommand.ModifyAdviseCriteria, new Set { ID = lID, Schedule = lWeekly, Datatypes = new List<Datatype> { Datatype.Schedule } });
      int lLines = 0, lBelow = 0;
      TestWorld.InUI(() =>
      {
        using (Form lWindow = FWorld.ShowMainWindow())
        {
          ucWindowsSchedule lRun = TestWorld.Find<ucWindowsSchedule>(OpenProcessTab(lWindow, "Quarterly"), c => true);
          Label lLink = TestWorld.Find<Label>(lRun, l => l.Text.StartsWith("Every 12 weeks"));
          // Integer division: a height of 45 with a font height of 15 gives 3, while 44 would give
          // 2.
          lLines = lLink.Height / lLink.Font.Height;
          // Zero or less means the link's bottom lies inside the panel's client area.
          lBelow = lLink.Bottom - lRun.pnlWindowSchedulePanel.ClientSize.Height;
        }
      });
      Assert.Equal(3, lLines);
      Assert.True(lBelow <= 0);
    }

    [Fact]
    public void TheStatementTypesTooLongForOneLineShowOnTwo()
    {
      // Manual statements of four kinds, one of each; aModule is null because the manual list
      // replaces it.
      Collect("Four types", null, "SELECT order_total FROM orders WHERE order_id = :1", "INSERT INTO orders (order_id) VALUES (:1)",
        "UPDATE orders SET status = :1 WHERE order_id = :2", "DELETE FROM order_items WHERE order_id = :1");
      string lText = null;
      bool lTooLong = false;
      int lHeight = 0, lLine = 0;
      TestWorld.InUI(() =>
      {
        using (Form lWindow = FWorld.ShowMainWindow())
        {
          ucSQLCollectInfo lInfo = TestWorld.Find<ucSQLCollectInfo>(OpenProcessTab(lWindow, "Four types"), c => true);
          // The label listing the per-type counts begins with SELECT.
          Label lTypes = TestWorld.Find<Label>(lInfo, l => l.Text.StartsWith("SELECT"));
          lText = lTypes.Text;
          // The text is measured on one line; wider than the label means it must wrap.
          lTooLong = TextRenderer.MeasureText(lText, lTypes.Font).Width > lTypes.Width;
          lHeight = lTypes.Height;
          lLine = lTypes.Font.Height;
        }
      });
      Assert.Contains("DELETE: 1", lText);
      Assert.True(lTooLong);
      // At least two font lines tall means the wrapped text has room for both lines.
      Assert.True(lHeight >= 2 * lLine);
    }

    [Fact]
    public void WithAutoDetectAnOptionChangedAfterReopeningSearchesAsBefore()
    {
      // Two like workloads with the options a new workload gets (bitmap choice auto-detect), on a statement a bitmap
      // index serves best.
      const string cCount = "SELECT COUNT(*) FROM customers WHERE status = :1";
      // Both workloads hold the same single statement.
      string lKept = Collect("Kept", null, cCount);
      string lChanged = Collect("Changed", null, cCount);
      AdvancedOption lNew = null;
      // Options as a freshly built ucAdvancedOption gives them through Set, built on the UI thread
      // because it is a control.
      TestWorld.InUI(() => new ucAdvancedOption().Set(ref lNew));
      // Both workloads get the same goal, options and enabled stop condition.
      foreach (string lID in new[] { lKept, lChanged })
        FWorld.Run(UIACommand.ModifyAdviseCriteria, new Set
        {
          ID = lID, Goal = Goal.Cost, AdvancedOption = lNew, StopCondition = new StopCondition { Enable = true },
          Datatypes = new List<Datatype> { Datatype.Goal, Datatype.AdvancedOption, Datatype.StopCondition }
        });
      int lAnswers = 0;
      TestWorld.InUI(() =>
      {
        using (Form lWindow = FWorld.ShowMainWindow())
        {
          // Reopened, an option is turned on and off again in the Advanced Options popup.
          ucUIAAdvise lPage = OpenProcessTab(lWindow, "Changed");
          ucAdvancedOption lOptions = TestWorld.Find<ucAdvancedOption>(lPage, o => true);
          DevExpress.XtraEditors.PopupContainerEdit lEdit = TestWorld.Find<DevExpress.XtraEditors.PopupContainerEdit>(lPage, p => p.Name == "popEditAdvOption");
          lEdit.ShowPopup();
          CheckBox lFunctional = TestWorld.Find<CheckBox>(TestWorld.Find<Control>(lOptions, c => c.Name == "checkEditFunctionIndex"), c => true);
          // Answers are read under lock; the count taken before the clicks makes later waits see
          // only new answers.
          lock (FWorld.Answers)
            lAnswers = FWorld.Answers.Count;
          // Two clicks turn the option on and back off, leaving the options as they were.
          TestWorld.Click(lFunctional);
          TestWorld.Click(lFunctional);
          lEdit.ClosePopup();
          // Both saves are through before the window goes.
          TestWorld.Pump(() =>
          {
            lock (FWorld.Answers)
              return FWorld.Answers.Skip(lAnswers).Select(a => a.ActionCommand as CommandReturn).Count(r => r != null && r.Command == UIACommand.ModifyAdviseCriteria && r.Type == ReturnType.Return) >= 2;
          });
        }
      });
      List<string> lIndexes = Search(lKept);
      // A bitmap index is among the recommendations.
      Assert.Contains(lIndexes, i => i.EndsWith("BITMAP"));
      // The reopened and edited workload must search exactly as the untouched one.
      Assert.Equal(lIndexes, Search(lChanged));
    }

    [Fact]
    public void AWorkloadBackOnItsResultTabShowsItsOwnSourceOnTheProcessTab()
    {
      string lOwn = Collect("Own", null, "SELECT order_total FROM orders WHERE customer_id = :1");
      // The cost goal is stored before Own is searched.
      FWorld.Run(UIACommand.ModifyAdviseCriteria, new Set { ID = lOwn, Goal = Goal.Cost, Datatypes = new List<Datatype> { Datatype.Goal } });
      // Searching gives Own a Result tab.
      Search(lOwn);
      Collect("Other", "OrderEntry");
      string lOther = null, lShown = null;
      TestWorld.InUI(() =>
      {
        using (Form lWindow = FWorld.ShowMainWindow())
        {
          ucThirdPageTabControl lHeader = TestWorld.Find<ucThirdPageTabControl>(lWindow, t => true);
          // Reads the text beginning "Source" from the first ucSQLCollectInfo in the window.
          Func<string> lSource = () => TestWorld.Find<RichTextBox>(TestWorld.Find<ucSQLCollectInfo>(lWindow, c => true), r => r.Text.StartsWith("Source")).Text;
          // Home > Opened: the workload comes back on the tab it was left on.
          Action<string> lOpened = n =>
          {
            TestWorld.Click(TestWorld.Find<LinkLabel>(lHeader, l => l.Text == "Home"));
            // Opens a workload through its name link in the ucViewSession list.
            TestWorld.Click(TestWorld.Find<LinkLabel>(TestWorld.Find<ucViewSession>(lWindow, v => true), l => l.Text == n));
            TestWorld.Pump(() => lHeader.Visible && lHeader.SessionName == n);
            FWorld.Settle();
          };
          // Other is left on its Process tab, Own (searched) on its Result tab.
          OpenProcessTab(lWindow, "Other");
          TestWorld.Click(TestWorld.Find<LinkLabel>(lHeader, l => l.Text == "Home"));
          TestWorld.Click(TestWorld.Find<Label>(lWindow, l => l.Visible && l.Name == "name" && l.Text == "Own"));
          TestWorld.Pump(() => lHeader.Visible && lHeader.SessionName == "Own");
          // PageThird is the Result tab.
          lHeader.SelectedTabPage = lHeader.PageThird;
          FWorld.Settle();
          lOpened("Other");
          lOther = lSource();
          lOpened("Own");
          // Own is moved to its Process tab, so its source is read there.
          lHeader.SelectedTabPage = lHeader.PageSecond;
          FWorld.Settle();
          lShown = lSource();
        }
      });
      // Other was collected from the SQL area.
      Assert.Equal("Source: SQL Area (SYSTEM@ORCL)", lOther);
      // Own shows its own manual source, not the one left from Other.
      Assert.Equal("Source: Manual (SYSTEM@ORCL)", lShown);
    }
  }
}
