/*
 * Drives UIAController against ControllerTestEngine, whose answers each test sets through the
 * static Handler. The static constructor starts the host with that engine and gets the
 * process-wide controller, passing ToUI as the callback that records every delivery towards the
 * UI. Tests send commands synchronously with ExecuteInController or queued with
 * ExecuteInController_Dispatcher. They then check what the engine received and the returns
 * recorded per set, polling with WaitFor where delivery is asynchronous. Handler and the recorded
 * list are static and never reset, so each test gives its sets unique IDs and sets Handler before
 * sending.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Quest.Tuning.Common;
using Quest.Tuning.Common.QSOI;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.UIA;
using Xunit;

namespace OptimizeIndexes.Tests
{
  /// <summary>
  /// A minimal engine, run by the host in place of UIALib.dll: each test says how it answers.
  /// </summary>
  public class ControllerTestEngine : ISQLTuningEngine
  {
    /// <summary>
    /// Static, so tests can swap it while the one engine object given to the host stays the same.
    /// The default succeeds without replying, and a test that replaces it leaves its handler in
    /// place for the next test.
    /// </summary>
    public static Func<string, Action<string>, int> Handler = (c, r) => (int)UIA_RESULT.UIA_RESULT_SUCCESS;

    public int Execute(string aCommand, Action<string> aReply)
    {
      // Handler may call aReply any number of times, including none, before the result code is
      // returned.
      return Handler(aCommand, aReply);
    }

    public static string NameOf(string aCommand)
    {
      // Takes the first element named Command in document order, whether it is the root or nested
      // inside an envelope. First throws if there is none, and a missing Name attribute gives
      // null.
      XElement lCommand = XElement.Parse(aCommand).DescendantsAndSelf("Command").First();
      return (string)lCommand.Attribute("Name");
    }

    public static string SetIdOf(string aCommand)
    {
      Set lSet;
      UIAXML.Read(aCommand, out lSet);
      // A command with no Set gives a null ID.
      return lSet != null ? lSet.ID : null;
    }

    public static string SetReply(string aID, SetState aState)
    {
      Set lSet = new Set();
      lSet.ID = aID;
      lSet.State = aState;
      // The reply carries one Set holding only its ID and State, inside a Sets root.
      return "<Sets>" + UIAXML.Write(lSet) + "</Sets>";
    }
  }

  /// <summary>
  /// Commands through UIAController (the module's controller over the framework's base controller) to a
  /// minimal engine. The controller is one per process; its deliveries to the UI are collected here.
  /// </summary>
  [Collection("Controller")]
  public class ControllerTests
  {
    /// <summary>
    /// Every delivery from the controller, from any thread, kept for the whole process; access
    /// always locks on the list itself.
    /// </summary>
    private static readonly List<Tuple<TCommandWithCallerID, object>> FToUI = new List<Tuple<TCommandWithCallerID, object>>();
    private static readonly UIAController FController;

    /// <summary>
    /// Runs once, before the first use of the class; the controller it obtains is shared by all
    /// tests here.
    /// </summary>
    static ControllerTests()
    {
      QSOI.UIAHost.RunEngine(Path.GetDirectoryName(Application.ExecutablePath) + "\\UIALib.dll", new ControllerTestEngine());
      FController = UIAController.GetInstance(ToUI);
    }

    private static object ToUI(object aAction, object aObject)
    {
      lock (FToUI)
        FToUI.Add(Tuple.Create((TCommandWithCallerID)aAction, aObject));
      // Every delivery gets null back; the tests only record what arrives.
      return null;
    }

    /// <summary>
    /// Keeps command returns whose object is a Set with this ID and drops BEGINRETURN entries, so
    /// an empty list means nothing beyond a begin has arrived for that set.
    /// </summary>
    private static List<CommandReturn> Returns(string aSetID)
    {
      lock (FToUI)
        return FToUI.Where(t => t.Item1.ActionCommand is CommandReturn && (t.Item2 as Set)?.ID == aSetID)
          .Select(t => (CommandReturn)t.Item1.ActionCommand).Where(cr => cr.Type != ReturnType.BEGINRETURN).ToList();
    }

    private static void WaitFor(Func<bool> aCondition)
    {
      // Polls every 20 ms for up to 10 seconds, then asserts once more, so a timeout fails the
      // test instead of letting it continue.
      DateTime lEnd = DateTime.Now.AddSeconds(10);
      while (!aCondition() && DateTime.Now < lEnd)
        Thread.Sleep(20);
      Assert.True(aCondition());
    }

    private static Set NewSet(string aName)
    {
      Set lSet = new Set();
      // The GUID suffix keeps IDs distinct across tests, because recorded deliveries are never
      // cleared and Returns filters only by ID.
      lSet.ID = aName + Guid.NewGuid().ToString("N");
      lSet.Name = aName;
      return lSet;
    }

    [Fact]
    public void CommandReachesTheEngineAndItsReplyComesBackParsed()
    {
      string lSent = null;
      ControllerTestEngine.Handler = (c, r) =>
      {
        lSent = c;
        r(ControllerTestEngine.SetReply("S-NEW", SetState.SetupSource));
        return (int)UIA_RESULT.UIA_RESULT_SUCCESS;
      };
      Set lSet = new Set();
      lSet.Name = "Monday's workload";

      // The synchronous call hands back the controller's parsed reply, here a list of Sets.
      List<Set> lSets = FController.ExecuteInController(new TCommandWithCallerID(UIACommand.NewSet, UIAControl.Tab), lSet) as List<Set>;

      // The Set's name, apostrophe included, survives the trip through the command XML.
      Assert.Equal(UIAString.From(UIACommand.NewSet), ControllerTestEngine.NameOf(lSent));
      Set lSentSet;
      UIAXML.Read(lSent, out lSentSet);
      Assert.Equal("Monday's workload", lSentSet.Name);
      Assert.Single(lSets);
      Assert.Equal("S-NEW", lSets[0].ID);
      Assert.Equal(SetState.SetupSource, lSets[0].State);
    }

    [Fact]
    public void CommandsForTwoSetsRunOnTheirOwnQueues()
    {
      Set lA = NewSet("A");
      Set lB = NewSet("B");
      ManualResetEvent lReleaseA = new ManualResetEvent(false);
      Dictionary<string, int> lThreads = new Dictionary<string, int>();
      ControllerTestEngine.Handler = (c, r) =>
      {
        // Each call records its thread. A's call blocks for up to 10 seconds until the test
        // releases it.
        string lID = ControllerTestEngine.SetIdOf(c);
        lock (lThreads)
          lThreads[lID] = Thread.CurrentThread.ManagedThreadId;
        if (lID == lA.ID)
          lReleaseA.WaitOne(10000);
        r(ControllerTestEngine.SetReply(lID, SetState.SCFillingSQL));
        return (int)UIA_RESULT.UIA_RESULT_SUCCESS;
      };

      FController.ExecuteInController_Dispatcher(new TCommandWithCallerID(UIACommand.StartCollect, UIAControl.Collect), lA);
      FController.ExecuteInController_Dispatcher(new TCommandWithCallerID(UIACommand.StartCollect, UIAControl.Collect), lB);

      // B's reply reaches the UI while A's command is still held in the engine.
      WaitFor(() => Returns(lB.ID).Any(cr => cr.Command == UIACommand.StartCollect && cr.Type == ReturnType.ContentReturn));
      Assert.Empty(Returns(lA.ID));
      lReleaseA.Set();
      // Each dispatched command ends with a Return to its caller.
      WaitFor(() => Returns(lA.ID).Any(cr => cr.Type == ReturnType.Return));
      // A was still blocked while B ran, so their threads must differ.
      Assert.NotEqual(lThreads[lA.ID], lThreads[lB.ID]);
    }

    [Fact]
    public void AbortStopsOnlyThatSetsWork()
    {
      Set lA = NewSet("A");
      Set lB = NewSet("B");
      // Each set gets its own event. An abort for a set signals that set's event, and a StartIndex
      // waits on its event before replying with an abort message.
      Dictionary<string, ManualResetEvent> lStop = new Dictionary<string, ManualResetEvent> { { lA.ID, new ManualResetEvent(false) }, { lB.ID, new ManualResetEvent(false) } };
      List<string> lRan = new List<string>();
      ControllerTestEngine.Handler = (c, r) =>
      {
        string lID = ControllerTestEngine.SetIdOf(c);
        // Abort commands are recognised by their root element and are never added to lRan.
        if (TXMLOperator.RootName(c) == TXMLOperator.Z_Abort)
        {
          lStop[lID].Set();
          return (int)UIA_RESULT.UIA_RESULT_SUCCESS;
        }
        lock (lRan)
          lRan.Add(ControllerTestEngine.NameOf(c) + " " + lID);
        if (ControllerTestEngine.NameOf(c) == UIAString.From(UIACommand.StartIndex))
        {
          lStop[lID].WaitOne(10000);
          r("<" + TXMLOperator.Z_Abort + "/>");
        }
        return (int)UIA_RESULT.UIA_RESULT_SUCCESS;
      };

      FController.ExecuteInController_Dispatcher(new TCommandWithCallerID(UIACommand.StartIndex, UIAControl.Process), lA);
      FController.ExecuteInController_Dispatcher(new TCommandWithCallerID(UIACommand.LoadSet, UIAControl.Process), lA);
      FController.ExecuteInController_Dispatcher(new TCommandWithCallerID(UIACommand.StartIndex, UIAControl.Process), lB);
      // Two commands have reached the engine: A's and B's StartIndex. A's LoadSet waits behind A's
      // StartIndex on A's queue.
      WaitFor(() => { lock (lRan) return lRan.Count == 2; });

      Set lPause = new Set();
      // The Pause carries only A's ID.
      lPause.ID = lA.ID;
      FController.ExecuteInController_Dispatcher(new TCommandWithCallerID(UIACommand.Pause, UIAControl.Process), lPause);

      // A's running search ends with its abort message, and its waiting LoadSet never reaches the engine.
      WaitFor(() => Returns(lA.ID).Count(cr => cr.Type == ReturnType.AbortResultReturn) == 2);
      Assert.DoesNotContain(UIAString.From(UIACommand.LoadSet) + " " + lA.ID, lRan);
      // B's event stays unset for 200 ms, so B was not aborted. Setting it afterwards lets B's
      // handler finish instead of waiting out its 10 seconds.
      Assert.False(lStop[lB.ID].WaitOne(200));
      Assert.Empty(Returns(lB.ID));
      lStop[lB.ID].Set();
    }

    [Fact]
    public void EngineFailureCodeBecomesTheEnginesException()
    {
      // From here on every command fails.
      ControllerTestEngine.Handler = (c, r) => (int)UIA_RESULT.UIA_RESULT_FAILURE;

      // Called directly, a failure code makes UIAEngine.Execute throw a plain Exception carrying
      // the unhandled-engine message.
      Exception lError = Assert.Throws<Exception>(() => new UIAEngine().Execute("<Command Name=\"UIReady\" Type=\"Oracle\"></Command>"));
      Assert.Equal(rcUIA_ExceptionMessage.UnhandledOptimizeIndexesEngineException, lError.Message);
      // Through the controller the failure is an error reply, so the request gives nothing back.
      Assert.Null(FController.ExecuteInController(new TCommandWithCallerID(UIACommand.UIReady, UIAControl.Desc), null));
    }
  }
}
