/*
 * Drives the main window's Home page the way a user would, with clicks, keystrokes and answers to
 * message boxes, and checks both what the window shows and what the controller's stored workload
 * list holds afterwards. Most tests create workloads through FWorld.Run before TestWorld.InUI
 * shows the window, so the Home list already has rows to act on. Checks against Stored() run after
 * the window is disposed. A Home row is a Panel whose Tag is its Set and which holds a control
 * named "name". Handlers for message boxes and the Open dialog are registered with AnswerMessage
 * or WhenShown before the click that raises them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common;
using Quest.Tuning.Common.TabComponent;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.UIA;
using Xunit;
using Set = Quest.Tuning.Oracle.UIA.Set;

namespace OptimizeIndexes.Tests
{
  /// <summary>
  /// The Home page's jobs in the main window as the program builds it, through ucUIABaseUI, the controller and the
  /// engine stand-in: the user's clicks and keys on the Home list, the tab header and the Open dialog.
  /// </summary>
  [Collection("Controller")]
  public class HomeTests : IDisposable
  {
    /// <summary>
    /// xUnit makes a new class instance for each test, so each test gets its own TestWorld under
    /// this name, and Dispose ends it.
    /// </summary>
    private readonly TestWorld FWorld = new TestWorld("home-tests");

    public void Dispose()
    {
      FWorld.Dispose();
    }

    /// <summary>
    /// Creates the workload straight through the controller, outside the window; the reply is a
    /// list of Set, and the first entry's ID is returned.
    /// </summary>
    private string NewSet(string aName)
    {
      return ((List<Set>)FWorld.Run(UIACommand.NewSet, new Set { Name = aName }))[0].ID;
    }

    private List<Set> Stored()
    {
      // Reads the stored list through LoadSetList, so checks made after the window closes do not
      // depend on what the UI showed.
      return (List<Set>)FWorld.Run(UIACommand.LoadSetList, true);
    }

    private static ucRecentBrowser Recent(Form aWindow)
    {
      return TestWorld.Find<ucRecentBrowser>(aWindow, r => true);
    }

    /// <summary>The Home list's rows (each holds its workload), as shown.</summary>
    private static List<Panel> Rows(Form aWindow)
    {
      // Only panels tagged with a Set count as rows; every other panel inside the Recent browser
      // is skipped.
      return TestWorld.FindAll<Panel>(Recent(aWindow), p => p.Tag is Set).ToList();
    }

    private static Panel Row(Form aWindow, string aName)
    {
      // Returns null when no row shows that name, which tests use to wait for a deleted row to
      // disappear.
      return Rows(aWindow).FirstOrDefault(p => p.Controls["name"].Text == aName);
    }

    private static Control Command(Control aParent, string aText)
    {
      // Matches a Label by its exact text, and the first match wins; Home and the tab header show
      // their commands as labels.
      return TestWorld.Find<Label>(aParent, l => l.Text == aText);
    }

    private static ucThirdPageTabControl Header(Form aWindow)
    {
      return TestWorld.Find<ucThirdPageTabControl>(aWindow, t => true);
    }

    private static bool OnSourcePage(Form aWindow)
    {
      return TestWorld.Find<ucUIAChooseSource>(aWindow, p => p.Visible) != null;
    }

    private static void Rename(Panel aRow, string aName)
    {
      TestWorld.Click(Command(aRow, "Rename"));
      // The edit box is looked up only after the Rename click, because the row's TextBox counts
      // only once it is visible.
      TextBox lEdit = TestWorld.Find<TextBox>(aRow, t => t.Visible);
      lEdit.Text = aName;
      // Enter commits the typed name; setting Text alone does not.
      TestWorld.Press(lEdit, Keys.Enter);
    }

    [Fact]
    public void ANewWorkloadAppearsInTheHomeListWithItsDefaultName()
    {
      string lName = null;
      TestWorld.InUI(() =>
      {
        using (Form lWindow = FWorld.ShowMainWindow())
        {
          Assert.Empty(Rows(lWindow));
          // The default name carries the current time, and the click may cross a minute boundary,
          // so the stamps taken just before and just after it are both accepted. For example,
          // 10:59 before and 11:00 after both pass.
          string[] lDefault = { rcUIA.NewSQLWorkload + " " + DisplayFormat.ToDisplayFullShort(DateTime.Now), null };
          TestWorld.Click(Command(Recent(lWindow), Recent(lWindow).HeadButtons[0].Text));
          lDefault[1] = rcUIA.NewSQLWorkload + " " + DisplayFormat.ToDisplayFullShort(DateTime.Now);

          // The SQL tab opens on the source page, the tab header naming the new workload.
          TestWorld.Pump(() => OnSourcePage(lWindow));
          lName = Header(lWindow).SessionName;
          Assert.Contains(lName, lDefault);
          TestWorld.Click(Command(Header(lWindow), "Home"));
          // Home lists the workloads again when it is shown again, so the test waits for the new
          // row.
          TestWorld.Pump(() => Rows(lWindow).Count == 1);
          Assert.Equal(lName, Rows(lWindow)[0].Controls["name"].Text);
        }
      });
      Assert.Contains(Stored(), s => s.Name == lName);
    }

    [Fact]
    public void ARenamedWorkloadKeepsItsNewNameAfterTheListReloads()
    {
      string lID = NewSet("Monday");
      TestWorld.InUI(() =>
      {
        using (Form lWindow = FWorld.ShowMainWindow())
        {
          Panel lRow = Row(lWindow, "Monday");
          Rename(lRow, "Weekly orders");
          // The Set object is kept so the test can later tell a rebuilt list, with new Set
          // objects, from the old one.
          object lListed = Rows(lWindow)[0].Tag;

          // Home lists the workloads again when it shows again, after the workload is opened.
          TestWorld.Click(lRow.Controls["name"]);
          TestWorld.Pump(() => OnSourcePage(lWindow));
          Assert.Equal("Weekly orders", Header(lWindow).SessionName);
          TestWorld.Click(Command(Header(lWindow), "Home"));
          // The check that the Tag is not the old object proves the list was reloaded; otherwise
          // an old row that was only re-labelled could pass.
          TestWorld.Pump(() => Rows(lWindow).Count == 1 && Rows(lWindow)[0].Tag != lListed);
          Assert.Equal("Weekly orders", Rows(lWindow)[0].Controls["name"].Text);
        }
      });
      Assert.Equal("Weekly orders", Stored().Single(s => s.ID == lID).Name);
    }

    [Fact]
    public void ADeletedWorkloadIsGone()
    {
      NewSet("Monday");
      string lID = NewSet("Old");
      List<string> lAsked = new List<string>();
      TestWorld.InUI(() =>
      {
        using (Form lWindow = FWorld.ShowMainWindow())
        {
          // The answer is registered before the click, because the confirmation box blocks until
          // it is answered; every message text is collected in lAsked.
          TestWorld.AnswerMessage(DialogResult.Yes, lAsked);
          TestWorld.Click(Command(Row(lWindow, "Old"), "Delete"));

          // The question names the workload through the DeleteWorkload format.
          Assert.Contains(string.Format(rcUIA.DeleteWorkload, "Old"), lAsked);
          TestWorld.Pump(() => Row(lWindow, "Old") == null);
          Assert.NotNull(Row(lWindow, "Monday"));
        }
      });
      Assert.DoesNotContain(Stored(), s => s.ID == lID);
      Assert.Contains(Stored(), s => s.Name == "Monday");
    }

    [Fact]
    public void AnEmptyNameIsRefused()
    {
      string lID = NewSet("Monday");
      List<string> lSaid = new List<string>();
      TestWorld.InUI(() =>
      {
        using (Form lWindow = FWorld.ShowMainWindow())
        {
          // In the Home list a blank name is not taken.
          Rename(Row(lWindow, "Monday"), "  ");
          // The row still showing "Monday" means the blank name was not taken.
          Assert.NotNull(Row(lWindow, "Monday"));

          // In the tab header it is refused with a message.
          TestWorld.Click(Row(lWindow, "Monday").Controls["name"]);
          TestWorld.Pump(() => OnSourcePage(lWindow));
          ucThirdPageTabControl lHeader = Header(lWindow);
          // A click on the name in the header opens its edit box.
          TestWorld.Click(Command(lHeader, "Monday"));
          TextBox lName = TestWorld.Find<TextBox>(lHeader, t => t.Visible);
          lName.Text = string.Empty;
          // The message that refuses the empty name blocks, so its OK answer has to be in place
          // before Enter.
          TestWorld.AnswerMessage(DialogResult.OK, lSaid);
          TestWorld.Press(lName, Keys.Enter);

          Assert.Contains(rcUIA.TheWorkloadNameCanNotBeEmptyString, lSaid);
          Assert.Equal("Monday", lHeader.SessionName);
        }
      });
      Assert.Equal("Monday", Stored().Single(s => s.ID == lID).Name);
    }

    [Fact]
    public void CloseAllWarnsOnceOfANewWorkloadStillBusyAndLeavesItOpened()
    {
      int lWarnings = 0;
      TestWorld.InUI(() =>
      {
        using (Form lWindow = FWorld.ShowMainWindow())
        {
          TestWorld.Click(Command(Recent(lWindow), Recent(lWindow).HeadButtons[0].Text));
          TestWorld.Pump(() => OnSourcePage(lWindow));
          string lName = Header(lWindow).SessionName;
          TestWorld.Click(Command(Header(lWindow), "Home"));
          FWorld.Settle();
          // A scan of the new workload still runs, so it can't be deleted: each try warns. A second warning would come from
          // a loop that tries again for ever; it ends the scan, so that the loop ends too.
          ucUIABaseUI lBaseUI = TestWorld.Find<ucUIABaseUI>(lWindow, b => true);
          string lID = Stored().Single(s => s.Name == lName).ID;
          // Marking a manual scan as running makes the new workload busy, so Close All warns
          // instead of deleting it.
          lBaseUI.ConcurrentAdd(lID, Processing.ManualScan);
          Action lAnswer = null;
          // The handler arms itself again on the first warning, so a second message box would be
          // caught too. On that second one it removes the scan so the retrying stops, and
          // lWarnings ends at 2, which fails the final check.
          lAnswer = () => TestWorld.WhenShown(f => f.GetType().Name == "MessageBoxForm", f =>
          {
            if (++lWarnings > 1)
              lBaseUI.ConcurrentRemove(lID, Processing.ManualScan);
            else
              lAnswer();
            // Setting DialogResult closes the message box form.
            f.DialogResult = DialogResult.OK;
          });
          lAnswer();
          // The menu item is found by its text, & access-key marker included, among the drop-downs
          // of every top-level menu.
          lWindow.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>())
            .First(i => i.Text == "&Close All SQL Workloads").PerformClick();
          FWorld.Settle();
          // The workload's link still in the Opened strip shows that Close All left it open.
          Assert.NotNull(TestWorld.Find<LinkLabel>(TestWorld.Find<ucViewSession>(lWindow, v => true), l => l.Text == lName));
        }
      });
      Assert.Equal(1, lWarnings);
    }

    [Fact]
    public void TheOpenedListKeepsItsLinksWhileASearchReportsItsProgress()
    {
      Assert.Equal(0, TestWorld.Connect(TestWorld.Profile, "manager", false));
      FWorld.CollectOrderEntry("Order entry");
      TestWorld.InUI(() =>
      {
        using (Form lWindow = FWorld.ShowMainWindow())
        {
          TestWorld.Click(Row(lWindow, "Order entry").Controls["name"]);
          Header(lWindow).SelectedTabPage = Header(lWindow).PageSecond;
          TestWorld.Pump(() => TestWorld.Find<Control>(lWindow, c => c.Name == "btnStart" && c.Visible && c.Enabled) != null);
          ucViewSession lOpened = TestWorld.Find<ucViewSession>(lWindow, v => true);
          LinkLabel lLink = TestWorld.Find<LinkLabel>(lOpened, l => l.Text == "Order entry");

          // Each of the search's replies sets the workload's values again, its name unchanged: the link the user points at stays.
          TestWorld.Click(TestWorld.Find<Control>(lWindow, c => c.Name == "btnStart"));
          // Waits for the engine's Return reply to StartIndex, the end of the search, rather than
          // one of its progress replies.
          TestWorld.Pump(() => FWorld.Answered(UIACommand.StartIndex, ReturnType.Return));
          FWorld.Settle();
          TestWorld.Click(Command(Header(lWindow), "Home"));
          // Assert.Same checks that this is the same LinkLabel instance, not a rebuilt one with
          // the same text.
          Assert.Same(lLink, TestWorld.Find<LinkLabel>(lOpened, l => l.Text == "Order entry"));
          FWorld.Settle();
        }
      });
    }

    [Fact]
    public void TheOpenDialogListsTheWorkloadsAndOpensTheChosenOne()
    {
      NewSet("Monday");
      NewSet("Tuesday");
      List<string> lListed = new List<string>();
      TestWorld.InUI(() =>
      {
        using (Form lWindow = FWorld.ShowMainWindow())
        {
          // The dialog's list comes from the engine while it is shown; the user picks Tuesday and clicks Open.
          TestWorld.WhenShown(f => f is frmSetList, f =>
          {
            GridView lView = (GridView)TestWorld.Find<GridControl>(f, g => g.Name == "gridControl1").MainView;
            // The user picks once the list has loaded and nothing more arrives (its end focuses the first row).
            FWorld.Settle(() => lView.RowCount == 2);
            for (int i = 0; i < lView.RowCount; i++)
              lListed.Add(((Set)lView.GetRow(i)).Name);
            int lTuesday = lListed.IndexOf("Tuesday");
            // The row is both focused and selected, as a user's click would leave it.
            lView.FocusedRowHandle = lTuesday;
            lView.SelectRow(lTuesday);
            ((Button)TestWorld.Find<Control>(f, c => c.Name == "btnOpen")).PerformClick();
            // If Open left the dialog up without a result, it is closed, so the modal call returns
            // and the assertions below report the problem instead of hanging.
            if (f.Visible && f.DialogResult == DialogResult.None)
              f.Close();
          });
          TestWorld.Click(Command(Recent(lWindow), Recent(lWindow).HeadButtons[1].Text));

          // The names are sorted before comparing, because the dialog's row order is not what this
          // test checks.
          Assert.Equal(new[] { "Monday", "Tuesday" }, lListed.OrderBy(n => n));
          Assert.Equal("Tuesday", Header(lWindow).SessionName);
          Assert.True(OnSourcePage(lWindow));
          // The dialog is gone and the main window takes the user's input again.
          Assert.DoesNotContain(Application.OpenForms.OfType<frmSetList>(), d => d.Visible);
          Assert.True(lWindow.Enabled);
        }
      });
    }

    [Fact]
    public void TheOpenedStripShowsTheLinksThatFitOnceTheMoreButtonGoes()
    {
      NewSet("Old");
      NewSet("Shop");
      NewSet("Sales");
      TestWorld.InUI(() =>
      {
        using (Form lWindow = FWorld.ShowMainWindow())
        {
          foreach (string lName in new[] { "Old", "Shop", "Sales" })
          {
            // Opening each workload once and going back Home adds it to the Opened strip; waiting
            // for its row lets Home finish reloading before the next one.
            TestWorld.Click(Row(lWindow, lName).Controls["name"]);
            TestWorld.Pump(() => Header(lWindow).SessionName == lName);
            TestWorld.Click(Command(Header(lWindow), "Home"));
            TestWorld.Pump(() => Row(lWindow, lName) != null);
          }
          ucViewSession lOpened = TestWorld.Find<ucViewSession>(lWindow, v => true);
          // Items in the Opened strip are FlowLayoutPanels tagged with their Set.
          List<FlowLayoutPanel> lItems = TestWorld.FindAll<FlowLayoutPanel>(lOpened, p => p.Tag is Set).ToList();
          Label lMore = TestWorld.Find<Label>(lOpened, l => l.Text == "\u00BB");
          // The strip is made as wide as Shop and Sales need and a little more, less than the "more" button takes.
          int lNeeded = lItems.Skip(1).Sum(p => p.PreferredSize.Width + p.Margin.Horizontal);
          // The host grows by the needed width plus 4, minus the items' current width, minus the
          // "more" button's width while it shows. For example, with 200 needed, 150 current and a
          // 20-wide button, it grows by 200+4-150-20=34.
          lOpened.Parent.Width += lNeeded + 4 - lItems[0].Parent.Width - (lMore.Visible ? lMore.Width : 0);
          Assert.True(lMore.Visible);

          // Clicking the first item's × closes that workload and removes it from the strip.
          TestWorld.Click(TestWorld.Find<Label>(lItems[0], l => l.Text == "\u00D7"));
          TestWorld.Pump(() => TestWorld.FindAll<FlowLayoutPanel>(lOpened, p => p.Tag is Set).Count() == 2);
          Assert.Equal(new[] { "Shop", "Sales" }, TestWorld.FindAll<LinkLabel>(lOpened, l => l.Visible).Select(l => l.Text));
          // With the first item gone, the two left fit in the width, so the » button hides.
          Assert.False(lMore.Visible);
          FWorld.Settle();
        }
      });
    }
  }
}
