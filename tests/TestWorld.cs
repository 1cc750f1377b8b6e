using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Oracle.UIA;
using Quest.Tuning.Preferences;
using Quest.Tuning.SQLWorkload;
using Xunit;
using CollectCriteria = Quest.Tuning.Oracle.SQLWorkload.CollectCriteria;
using Set = Quest.Tuning.Oracle.UIA.Set;
using Timer = System.Windows.Forms.Timer;

namespace OptimizeIndexes.Tests
{
  /// <summary>
  /// What a test of the running program stands on: settings and workloads in a temporary folder, the sample database,
  /// the one controller handing its commands to a fresh engine stand-in (a test may swap it), if asked a connection as
  /// SYSTEM@ORCL, and the main window built as Program.Main builds it, the controller delivering to its ucUIABaseUI.
  /// Also the user's hand: clicks, keys, answers to dialogs.
  /// </summary>
  internal sealed class TestWorld : IDisposable
  {
    private const BindingFlags cAny = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
    private static readonly FieldInfo FToUIField = typeof(TWinBaseController).GetField("FExecuteInUI", cAny);
    public const string Profile = "SYSTEM@ORCL";
    private readonly object FToUI;
    /// <summary>The temporary folder of settings and workloads; the sample database's folder.</summary>
    public readonly string Folder, Database;
    public readonly UIAController Controller;
    public UIALib.Engine Engine;
    /// <summary>What the controller delivered to the main window, in order.</summary>
    public readonly List<TCommandWithCallerID> Answers = new List<TCommandWithCallerID>();

    public TestWorld(string aName, bool aConnect = false)
    {
      Folder = Path.Combine(Path.GetTempPath(), aName + "-" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(Folder);
      string lDir = AppDomain.CurrentDomain.BaseDirectory;
      while (lDir != null && !File.Exists(Path.Combine(lDir, "stubs", "OracleDb", "sample", "ORCL.xml")))
        lDir = Path.GetDirectoryName(lDir.TrimEnd(Path.DirectorySeparatorChar));
      Database = Path.Combine(lDir, "stubs", "OracleDb", "sample");
      Environment.SetEnvironmentVariable(TParaBase.SettingsFolderVariable, Folder);
      Environment.SetEnvironmentVariable(OracleDb.OracleDatabase.FolderVariable, Database);
      Environment.SetEnvironmentVariable("UIALIB_WORKLOAD_DIR", Path.Combine(Folder, "Workloads"));
      TConnectionManager.Load();
      Engine = new UIALib.Engine();
      if (aConnect)
        Assert.Equal(0, Connect(Profile, "manager", false));
      // The controller is one per process, made by ControllerTests with its recorder as the UI.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ControllerTests).TypeHandle);
      Controller = UIAController.GetInstance(null);
      FToUI = FToUIField.GetValue(Controller);
      ControllerTestEngine.Handler = (c, r) => Engine.Execute(c, r);
    }

    public void Dispose()
    {
      FToUIField.SetValue(Controller, FToUI);
      typeof(UIAMidLvl).GetField("FCurrentSet", cAny).SetValue(null, null);
      // As is the result shown (with its index and statement), kept for all pages: the next world's results take its ID again.
      typeof(UIAGenDetailMidLvl).GetProperty("CurrentGen", cAny).SetValue(null, null);
      // The pages that save their state as the set changes (one of each per program) are gone with their window: the
      // first to answer saves its own and clears the result shown, so the next window's pages would save nothing.
      typeof(UIAMidLvl).GetField("OnSetChanging", cAny).SetValue(null, null);
      // The session's screen state (a result's breadcrumb trail) is kept by set ID, which the next world's sets take again.
      ((System.Collections.IDictionary)typeof(UIStore).GetField("FStore", cAny).GetValue(null)).Clear();
      MainChildForm.Form = null;
      ShowMessage.OwnerForm = null;
      // A criteria page listens to every connection for its lifetime (one page per program); it is gone with its window.
      FieldInfo lConnected = typeof(TConnectionManager).GetField("OnConnected", cAny);
      foreach (Delegate lHandler in ((Delegate)lConnected.GetValue(null))?.GetInvocationList() ?? new Delegate[0])
        if (lHandler.Target is ucUIACriteriaInputMidUI)
          lConnected.SetValue(null, Delegate.Remove((Delegate)lConnected.GetValue(null), lHandler));
      ControllerTestEngine.Handler = (c, r) => (int)UIA_RESULT.UIA_RESULT_SUCCESS;
      Environment.SetEnvironmentVariable("UIALIB_WORKLOAD_DIR", null);
      try { Directory.Delete(Folder, true); } catch (IOException) { }
    }

    public static int Connect(string aProfile, string aPassword, bool aSavePassword)
    {
      ConnectionProfile[] lProfiles = { new ConnectionProfile { ProfileString = aProfile, Pin = aPassword, SavePin = aSavePassword, OverrideSavePin = true } };
      DataTable lTable = new DataTable();
      string[] lVersions = new string[1];
      return TConnectionManager.CheckAndGetProfile(ref lProfiles, ref lTable, ref lVersions);
    }

    /// <summary>Whether the controller has delivered aCommand's answer of aType since its aFrom-th delivery.</summary>
    public bool Answered(UIACommand aCommand, ReturnType aType, int aFrom = 0)
    {
      lock (Answers)
        return Answers.Skip(aFrom).Any(a => a.ActionCommand is CommandReturn r && r.Command == aCommand && r.Type == aType);
    }

    public object Run(UIACommand aCommand, object aMessage)
    {
      return Controller.ExecuteInController(new TCommandWithCallerID(aCommand, UIAControl.Desc), aMessage);
    }

    /// <summary>A workload aName of the statements SALES ran for the OrderEntry module, collected from the SQL area; its ID.</summary>
    public string CollectOrderEntry(string aName)
    {
      Set lSet = new Set
      {
        ID = ((List<Set>)Run(UIACommand.NewSet, new Set { Name = aName }))[0].ID, State = SetState.SetupCriteria, ConnectionProfile = Profile,
        ParsingSchema = "SALES", SourceConnectionProfile = Profile, SourceParsingSchema = "SALES",
        CollectCriteria = new CollectCriteria { Source = CollectSource.SQLArea, SQLSchema = "SALES", Module = "OrderEntry" }
      };
      Run(UIACommand.ModifyCollectCriteria, lSet);
      Run(UIACommand.StartCollect, lSet);
      return lSet.ID;
    }

    /// <summary>
    /// The main window as Program.Main makes it, shown. The program's ucUIABaseUI makes the controller with its
    /// ExecuteInUI; the controller made earlier in this process is given that delivery instead (its recorder still sees all).
    /// </summary>
    public Form ShowMainWindow()
    {
      DevExpress.XtraEditors.XtraForm lForm = new DevExpress.XtraEditors.XtraForm { Text = "Optimize Indexes", Size = new Size(1100, 760) };
      MainChildForm.Form = lForm;
      ShowMessage.OwnerForm = lForm;
      ucUIABaseUI lBaseUI = new ucUIABaseUI { Dock = DockStyle.Fill };
      DevExpress.XtraEditors.PanelControl lStatusPanel = new DevExpress.XtraEditors.PanelControl { Dock = DockStyle.Bottom, Height = 24 };
      lForm.Controls.Add(lBaseUI);
      lForm.Controls.Add(lStatusPanel);
      lBaseUI.StartStatusBar(lStatusPanel);
      new UIAMainWindow(lForm, lBaseUI);
      lForm.Load += (s, e) => lBaseUI.LoadLayout();
      lBaseUI.Controller = Controller;
      TExecuteInUI lRecorder = FToUI as TExecuteInUI;
      Thread lUIThread = Thread.CurrentThread;
      FToUIField.SetValue(Controller, new TExecuteInUI((a, m) =>
      {
        lock (Answers)
          Answers.Add((TCommandWithCallerID)a);
        lRecorder?.Invoke(a, m);
        return DeliverWhileAlive(lBaseUI, lUIThread, a, m);
      }));
      lForm.Show();
      Pump(() => Find<ucUIAHomeMidUI>(lForm, h => h.Visible) != null);
      return lForm;
    }

    /// <summary>
    /// The window's ExecuteInUI, on its UI thread; nothing once that thread has ended. Mono's Invoke would wait for
    /// ever for a thread that no longer handles its messages, and hold the controller's queue for the next tests.
    /// </summary>
    private static object DeliverWhileAlive(ucUIABaseUI aBaseUI, Thread aUIThread, object aCommand, object aMessage)
    {
      if (!aBaseUI.IsHandleCreated || aBaseUI.IsDisposed || !aBaseUI.InvokeRequired)
        return aBaseUI.ExecuteInUI(aCommand, aMessage);
      IAsyncResult lPosted;
      try { lPosted = aBaseUI.BeginInvoke(new Func<object>(() => aBaseUI.ExecuteInUI(aCommand, aMessage))); }
      catch (InvalidOperationException) { return null; }
      while (!lPosted.AsyncWaitHandle.WaitOne(100))
        if (!aUIThread.IsAlive)
          return null;
      return aBaseUI.EndInvoke(lPosted);
    }

    #region The user's hand
    /// <summary>Runs aAction on a UI thread of its own, to its end.</summary>
    public static void InUI(Action aAction)
    {
      Exception lError = null;
      Thread lThread = new Thread(() =>
      {
        try { aAction(); }
        catch (Exception ex) { lError = ex; }
      });
      lThread.SetApartmentState(ApartmentState.STA);
      lThread.Start();
      Assert.True(lThread.Join(120000), "the UI thread did not finish");
      if (lError != null)
        throw new Exception("On the UI thread: " + lError.Message, lError);
    }

    /// <summary>The UI thread handles what comes (the controller's deliveries among it) until aCondition holds or 20 s pass.</summary>
    public static bool Wait(Func<bool> aCondition)
    {
      // aCondition is asked once a turn, and the turn that finds it holding ends the wait: it need not hold when asked again.
      DateTime lEnd = DateTime.Now.AddSeconds(20);
      while (!aCondition())
      {
        if (DateTime.Now >= lEnd)
          return false;
        Application.DoEvents();
        Thread.Sleep(10);
      }
      return true;
    }

    public static void Pump(Func<bool> aCondition)
    {
      Assert.True(Wait(aCondition));
    }

    /// <summary>The UI thread handles what comes until the controller has delivered nothing more for a while and aCondition holds.</summary>
    public void Settle(Func<bool> aCondition = null)
    {
      // The thread handles messages all the while: a delivery waits for it, so one asleep would take a delivery a turn.
      int lSeen = -1;
      DateTime lSince = DateTime.Now;
      Pump(() =>
      {
        int lNow;
        lock (Answers)
          lNow = Answers.Count;
        if (lNow != lSeen)
        {
          lSeen = lNow;
          lSince = DateTime.Now;
        }
        return DateTime.Now - lSince >= TimeSpan.FromMilliseconds(300) && (aCondition == null || aCondition());
      });
    }

    public static IEnumerable<T> FindAll<T>(Control aParent, Func<T, bool> aWhich) where T : Control
    {
      foreach (Control lChild in aParent.Controls)
      {
        if (lChild is T && aWhich((T)lChild))
          yield return (T)lChild;
        foreach (T lFound in FindAll(lChild, aWhich))
          yield return lFound;
      }
    }

    public static T Find<T>(Control aParent, Func<T, bool> aWhich) where T : Control
    {
      return FindAll(aParent, aWhich).FirstOrDefault();
    }

    private static void Raise(Control aControl, string aMethod, EventArgs aArgs)
    {
      aControl.GetType().GetMethod(aMethod, cAny, null, new[] { aArgs.GetType() }, null).Invoke(aControl, new object[] { aArgs });
    }

    public static void Click(Control aControl)
    {
      LinkLabel lLink = aControl as LinkLabel;
      if (lLink != null)
        Raise(lLink, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(lLink.Links[0]));
      else
        Raise(aControl, "OnClick", EventArgs.Empty);
    }

    public static void Press(Control aControl, Keys aKey)
    {
      Raise(aControl, "OnKeyDown", new KeyEventArgs(aKey));
    }

    /// <summary>A key pressed: the control of aWindow that has the keyboard gets its key-down message, as the message loop hands it on.</summary>
    public static void Key(Form aWindow, Keys aKey)
    {
      Control lFocused = Find<Control>(aWindow, c => c.Focused);
      typeof(Control).GetMethod("WndProc", cAny).Invoke(lFocused, new object[] { Message.Create(lFocused.Handle, 0x0100, (IntPtr)(int)aKey, IntPtr.Zero) });
    }

    /// <summary>
    /// The first visible form of this UI thread that aWhich takes, once there (checked as the UI thread waits, in a modal
    /// loop too), gets aAnswer. Application.OpenForms holds the forms of every thread, and a dialog whose modal loop an
    /// exception left stays visible in it after its test's thread has ended.
    /// </summary>
    public static void WhenShown(Func<Form, bool> aWhich, Action<Form> aAnswer)
    {
      Timer lTimer = new Timer { Interval = 50 };
      lTimer.Tick += (s, e) =>
      {
        Form lForm = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !f.InvokeRequired && aWhich(f));
        if (lForm == null)
          return;
        lTimer.Stop();
        lTimer.Dispose();
        aAnswer(lForm);
      };
      lTimer.Start();
    }

    /// <summary>The next message box is answered aAnswer; its texts are added to aTexts.</summary>
    public static void AnswerMessage(DialogResult aAnswer, List<string> aTexts)
    {
      WhenShown(f => f.GetType().Name == "MessageBoxForm", f =>
      {
        aTexts.AddRange(f.GetType().GetFields(cAny).Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f)).Where(t => t != null));
        f.DialogResult = aAnswer;
      });
    }
    #endregion
  }
}
