using System;
using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.UIA
{
  /// <summary>
  /// The main window's requests to the module, sent to the pages that answer them (ucUIABaseUI.ExecuteInUI): its menu
  /// (new workload, close all workloads, preferences, exit) and its closing, which the opened workloads' tab
  /// (CheckIfAllowDistachUI, PromptQuit) may refuse. A run the user leaves going when closing keeps running with the
  /// window hidden and an icon in the system tray, until it ends or the icon's Exit is chosen.
  /// </summary>
  public class UIAMainWindow
  {
    private readonly Form FForm;
    private readonly ucUIABaseUI FBaseUI;
    private NotifyIcon FTrayIcon;
    private Timer FTrayTimer;
    private bool FExiting;

    public UIAMainWindow(Form aForm, ucUIABaseUI aBaseUI)
    {
      FForm = aForm;
      FBaseUI = aBaseUI;
      MenuStrip lMenu = new MenuStrip();
      ToolStripMenuItem lFile = new ToolStripMenuItem("&File");
      lFile.DropDownItems.Add("&New SQL Workload", null, (s, e) => Send(ControllerAction.NewSet_QAIT, UIAControl.Desc, null));
      lFile.DropDownItems.Add("&Close All SQL Workloads", null, (s, e) => CloseAll());
      lFile.DropDownItems.Add(new ToolStripSeparator());
      lFile.DropDownItems.Add("&Preferences...", null, (s, e) => ShowPreferences());
      lFile.DropDownItems.Add(new ToolStripSeparator());
      lFile.DropDownItems.Add("E&xit", null, (s, e) => FForm.Close());
      lMenu.Items.Add(lFile);
      FForm.Controls.Add(lMenu);
      FForm.MainMenuStrip = lMenu;
      FForm.FormClosing += Form_FormClosing;
    }

    private object Send(object aAction, UIAControl aControl, object aArgument)
    {
      return FBaseUI.ExecuteInUI(new TCommandWithCallerID(aAction, aControl), aArgument);
    }

    /// <summary>
    /// Closes every opened workload and shows Home, as the tab's close button does for one.
    /// </summary>
    private void CloseAll()
    {
      Send(ControllerAction.CloseAllOpenedSet, UIAControl.Desc, null);
      Send(UIToUI.SetCurrentSet, UIAControl.MainMid, null);
      Send(UIToUI.ShowUI, UIAControl.MainMid, UIAControl.Desc);
    }

    /// <summary>
    /// A job another module hands over: a new workload of its statements, each page doing its part in turn (the tab
    /// makes the set, the source page picks manual input, the criteria page takes the connection, the manual input
    /// page the statements).
    /// </summary>
    public void NewSetForWorkflow(WFSJobToUIAorAIM aJob)
    {
      foreach (UIAControl lControl in new[] { UIAControl.Tab, UIAControl.ChooseSource, UIAControl.CollectCriteria, UIAControl.ManualInput })
        Send(ControllerAction.NewSetForWorkflow, lControl, aJob);
    }

    /// <summary>
    /// The preferences dialog: the module's general page and the code scanner's page.
    /// </summary>
    public static frmPreferences CreatePreferences()
    {
      frmPreferences lDialog = new frmPreferences();
      ucPrefUIASettings lGeneral = new ucPrefUIASettings();
      ucPrefUIAScanOptions lScan = new ucPrefUIAScanOptions();
      lDialog.AddPage("Optimize Indexes", lGeneral, lGeneral.Save);
      lDialog.AddPage("Code Scanner", lScan, lScan.Save);
      return lDialog;
    }

    private void ShowPreferences()
    {
      using (frmPreferences lDialog = CreatePreferences())
      {
        // The graphs read their colours as they draw; an open report and its options follow the stored settings.
        if (lDialog.ShowDialog(FForm) == DialogResult.OK)
        {
          FBaseUI.Invalidate(true);
          ReloadReportOptions(FBaseUI);
        }
      }
    }

    private static void ReloadReportOptions(Control aParent)
    {
      foreach (Control lChild in aParent.Controls)
      {
        if (lChild is ucPrintControl)
          ((ucPrintControl)lChild).ReloadOptions();
        else
          ReloadReportOptions(lChild);
      }
    }

    #region Closing
    private void Form_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (FExiting)
        return;
      // No answer (the pages are gone) lets the window close.
      if (false.Equals(Send(ControllerAction.CheckIfAllowDistachUI, UIAControl.Tab, null)) || false.Equals(Send(ControllerAction.PromptQuit, UIAControl.Tab, null)))
      {
        e.Cancel = true;
        return;
      }
      Set lRunning = e.CloseReason == CloseReason.WindowsShutDown ? null : RunningSet();
      if (lRunning != null)
      {
        e.Cancel = true;
        ToTray(lRunning);
      }
    }

    private Set RunningSet()
    {
      return Send(UIToUI.CheckIfAnyOtherActiveSession, UIAControl.Desc, "-1") as Set;
    }

    private void ToTray(Set aRunning)
    {
      TLogMessage.SendLog(LogCategory.DttUIAOracle, "The main window is hidden while " + aRunning.Name + " runs.");
      if (FTrayIcon == null)
      {
        FTrayIcon = new NotifyIcon { Icon = FForm.Icon ?? SystemIcons.Application, ContextMenuStrip = new ContextMenuStrip() };
        FTrayIcon.ContextMenuStrip.Items.Add("Open", null, (s, e) => FromTray());
        FTrayIcon.ContextMenuStrip.Items.Add("Stop and Exit", null, (s, e) => Exit());
        FTrayIcon.DoubleClick += (s, e) => FromTray();
        FTrayTimer = new Timer { Interval = 2000 };
        FTrayTimer.Tick += (s, e) =>
        {
          if (RunningSet() == null)
            Exit();
        };
      }
      string lText = "Optimize Indexes: " + aRunning.Name;
      FTrayIcon.Text = lText.Length > 63 ? lText.Substring(0, 63) : lText;
      FTrayIcon.Visible = true;
      FTrayTimer.Start();
      FForm.Hide();
    }

    private void FromTray()
    {
      FTrayTimer.Stop();
      FTrayIcon.Visible = false;
      FForm.Show();
      FForm.Activate();
    }

    private void Exit()
    {
      FExiting = true;
      FTrayTimer.Stop();
      FTrayIcon.Visible = false;
      FTrayIcon.Dispose();
      FForm.Close();
    }
    #endregion
  }
}
