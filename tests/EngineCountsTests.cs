/*
 * Runs whole scenarios through TestWorld: scanning Pro*C and COBOL files into scanned SQL,
 * collecting a workload from them or from a database's SQL area, then reading back counts, log
 * lines and the main window's state. Most steps go through FWorld.Run, and RunSet requires the
 * result to be a list of Sets. UI steps run inside TestWorld.InUI, where the main window is shown,
 * clicked and pumped until a condition holds. Each test gets its own TestWorld, disposed after it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraTab;
using Quest.Tuning.Common;
using Quest.Tuning.Common.TabComponent;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Oracle.UIA;
using Quest.Tuning.Preferences;
using Quest.Tuning.SQLWorkload;
using Xunit;
using CollectCriteria = Quest.Tuning.Oracle.SQLWorkload.CollectCriteria;
using Set = Quest.Tuning.Oracle.UIA.Set;

namespace OptimizeIndexes.Tests
{
  /// <summary>
  /// What the engine stand-in counts and finds, as the program reads and logs it: the SQL of Pro*C and COBOL sources,
  /// the statements of a collection stopped while they are sent, and the tables of a collected workload.
  /// </summary>
  [Collection("Controller")]
  public class EngineCountsTests : IDisposable
  {
    private const string cProC =
      "#include <stdio.h>\n"
      + "EXEC SQL INCLUDE SQLCA;\n"
      + "int main(void)\n"
      + "{\n"
      + "  EXEC SQL BEGIN DECLARE SECTION;\n"
      + "  int cust_id; double total;\n"
      + "  EXEC SQL END DECLARE SECTION;\n"
      + "  /* EXEC SQL DELETE FROM sales.orders; */\n"
      + "  EXEC SQL SELECT SUM(order_total) INTO :total\n"
      + "    FROM sales.orders WHERE customer_id = :cust_id AND status = 'OPEN';\n"
      + "  EXEC SQL UPDATE sales.customers SET credit_limit = credit_limit + 100 WHERE customer_id = :cust_id;\n"
      + "  printf(\"done\\n\");\n"
      + "  return 0;\n"
      + "}\n";
    private const string cCobol =
      "       PROCEDURE DIVISION.\n"
      + "           EXEC SQL INCLUDE SQLCA END-EXEC.\n"
      + "           EXEC SQL\n"
      + "               DECLARE EMPCUR CURSOR FOR\n"
      + "               SELECT E.LAST_NAME, D.DEPARTMENT_NAME FROM HR.EMPLOYEES E, HR.DEPARTMENTS D\n"
      + "                WHERE E.DEPARTMENT_ID = D.DEPARTMENT_ID AND D.LOCATION_ID = :WS-LOC\n"
      + "           END-EXEC.\n"
      + "           EXEC SQL UPDATE HR.JOB_HISTORY SET END_DATE = SYSDATE WHERE EMPLOYEE_ID = :WS-EMP END-EXEC.\n"
      + "           DISPLAY 'DONE'.\n";
    private readonly TestWorld FWorld = new TestWorld("counts-tests", true);

    public void Dispose()
    {
      FWorld.Dispose();
    }

    private List<Set> RunSet(UIACommand aCommand, Set aSet)
    {
      // Fails the test unless the run returns a list of Sets, and returns that list.
      return Assert.IsType<List<Set>>(FWorld.Run(aCommand, aSet));
    }

    /// <summary>
    /// The target and source profile and schema are set to the same values, in the SetupCriteria
    /// state that ModifyCollectCriteria is given.
    /// </summary>
    private static Set Criteria(string aID, string aProfile, string aSchema, CollectCriteria aSource)
    {
      return new Set
      {
        ID = aID, State = SetState.SetupCriteria, ConnectionProfile = aProfile, ParsingSchema = aSchema, SourceConnectionProfile = aProfile, SourceParsingSchema = aSchema,
        CollectCriteria = aSource
      };
    }

    [Fact]
    public void ProCAndCobolSqlMakeAWorkloadWhoseTablesAreLoggedAtItsFirstStart()
    {
      // NewSet answers with the new Set, and its generated ID is used by every later command.
      string lID = RunSet(UIACommand.NewSet, new Set { Name = "Embedded" })[0].ID;
      // The scan dialog's files: the SQL of each kind's EXEC SQL blocks, none from a comment.
      ScannedSQLs lScanned = new ScannedSQLs();
      foreach (string[] lSource in new[] { new[] { "orders.pc", cProC }, new[] { "emprpt.cob", cCobol } })
      {
        string lFile = Path.Combine(FWorld.Folder, lSource[0]);
        File.WriteAllText(lFile, lSource[1]);
        // Only Sets that carry collect criteria hold scanned statements. They are appended in file
        // order, Pro*C first.
        lScanned.AddRange(RunSet(UIACommand.Scan, new Set { ID = lID, ConnectionProfile = TestWorld.Profile, ScanCriteria = ScanCriteria.NewFile(lFile, 2) })
          .Where(s => s.CollectCriteria != null).SelectMany(s => s.CollectCriteria.ScannedSQLs));
      }
      // Comparing only the first two space-separated words ignores line breaks and bind variables
      // later in each statement. For example, the cursor gives "SELECT E.LAST_NAME," and nothing
      // from DECLARE EMPCUR.
      Assert.Equal(new[] { "SELECT SUM(order_total)", "UPDATE sales.customers", "SELECT E.LAST_NAME,", "UPDATE HR.JOB_HISTORY" },
        lScanned.Select(s => string.Join(" ", s.SQLText.Split(' ').Take(2))).ToArray());
      // Each line is where the statement's keyword stands in its file: 9 and 11 for Pro*C, 5 for
      // the cursor's SELECT and 8 for the COBOL UPDATE.
      Assert.Equal(new[] { 9, 11, 5, 8 }, lScanned.Select(s => s.Line).ToArray());

      // Collected: five tables; the first Start logs them.
      Set lCriteria = Criteria(lID, TestWorld.Profile, "SYSTEM", new CollectCriteria { Source = CollectSource.Manual, ScannedSQLs = lScanned });
      FWorld.Run(UIACommand.ModifyCollectCriteria, lCriteria);
      // Progress replies without a state are skipped, so the state checked is the last one the
      // collection reported.
      Assert.Equal(SetState.SCAllFilled, RunSet(UIACommand.StartCollect, lCriteria).Last(s => s.State != SetState.None).State);
      string lLog = Path.Combine(TParaBase.SettingsFolder, "UsageStatistics.log");
      // The log's current length is noted so that only lines appended by the Start below are read;
      // a missing log counts as length 0.
      long lLength = File.Exists(lLog) ? new FileInfo(lLog).Length : 0;
      TestWorld.InUI(() =>
      {
        using (Form lWindow = FWorld.ShowMainWindow())
        {
          // Opens the Embedded workload by clicking the name label of its panel in the recent
          // browser; its panels are those whose Tag holds a Set.
          TestWorld.Click(TestWorld.FindAll<Panel>(TestWorld.Find<ucRecentBrowser>(lWindow, r => true), p => p.Tag is Set).First(p => p.Controls["name"].Text == "Embedded").Controls["name"]);
          // Switches the third-page tab control to its second page, where the visible btnStart is
          // then looked for.
          TestWorld.Find<XtraTabControl>(TestWorld.Find<ucThirdPageTabControl>(lWindow, t => true), t => true).SelectedTabPageIndex = 1;
          Control lStart = null;
          // Pumps messages until a visible btnStart exists and is enabled; the assignment inside
          // the condition keeps the control for the click.
          TestWorld.Pump(() => (lStart = TestWorld.Find<Control>(lWindow, c => c.Name == "btnStart" && c.Visible)) != null && lStart.Enabled);
          TestWorld.Click(lStart);
          FWorld.Settle(() => FWorld.Answers.Any(a => a.ActionCommand is CommandReturn r && r.Command == UIACommand.StartIndex && r.Type == ReturnType.Return));
        }
      });
      string lLines;
      // FileShare.ReadWrite allows the read while the program may still hold the log open for
      // writing.
      using (FileStream lStream = new FileStream(lLog, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
      {
        lStream.Seek(lLength, SeekOrigin.Begin);
        lLines = new StreamReader(lStream).ReadToEnd();
      }
      // The whole tab-separated entry is matched, so the statistic's name, the count of 5 and the
      // rest of the entry must all be exactly as written.
      Assert.Contains("\tCustom OptimizeIndexes Number of Tables in Workload\tNumber of Tables in Workload=5 ~ 9", lLines);
    }

    [Fact]
    public void EmbeddedSqlCollectedForOneWorkloadWhileAnotherIsOpenLeavesTheHeaderOnTheOpenOne()
    {
      string lID = RunSet(UIACommand.NewSet, new Set { Name = "Embedded" })[0].ID;
      // The second workload exists only to be the open one while the first is collected.
      RunSet(UIACommand.NewSet, new Set { Name = "Other" });
      // A ';' in a literal, a PL/SQL block, a COBOL line commented out in column 7: each statement as the source holds it.
      ScannedSQLs lScanned = new ScannedSQLs();
      foreach (string[] lSource in new[]
      {
        new[] { "status.pc", "  EXEC SQL UPDATE sales.orders SET status = 'A;B' WHERE order_id = :id;\n  EXEC SQL EXECUTE\n    BEGIN\n"
          + "      UPDATE sales.customers SET status = 'X' WHERE customer_id = :id;\n      DELETE FROM sales.order_items WHERE order_id = :id;\n    END;\n  END-EXEC;\n" },
        new[] { "purge.cob", "      *    EXEC SQL DELETE FROM SALES.CUSTOMERS END-EXEC.\n      /    EXEC SQL DELETE FROM SALES.ORDERS END-EXEC.\n"
          + "           EXEC SQL DELETE FROM SALES.PRODUCTS WHERE STATUS = 'OLD' END-EXEC.\n" }
      })
      {
        string lFile = Path.Combine(FWorld.Folder, lSource[0]);
        File.WriteAllText(lFile, lSource[1]);
        ScanCriteria lScan = ScanCriteria.NewFile(lFile, 2);
        lScan.Options = new ScanOptions { SkipComment = true, SkipDual = true, MatchKeyWord = true };
        lScanned.AddRange(RunSet(UIACommand.Scan, new Set { ID = lID, ConnectionProfile = TestWorld.Profile, ScanCriteria = lScan })
          .Where(s => s.CollectCriteria != null).SelectMany(s => s.CollectCriteria.ScannedSQLs));
      }
      // Four statements in all: the first UPDATE with its 'A;B' literal intact, then the block's
      // UPDATE and DELETE, then the one COBOL DELETE left after both commented lines. None keeps
      // its ';' or END-EXEC.
      Assert.Equal(new[]
      {
        "UPDATE sales.orders SET status = 'A;B' WHERE order_id = :id", "UPDATE sales.customers SET status = 'X' WHERE customer_id = :id",
        "DELETE FROM sales.order_items WHERE order_id = :id", "DELETE FROM SALES.PRODUCTS WHERE STATUS = 'OLD'"
      }, lScanned.Select(s => s.SQLText).ToArray());

      // Collected while "Other" is open: the collection's progress leaves the tab header on "Other".
      Set lCriteria = Criteria(lID, TestWorld.Profile, "SYSTEM", new CollectCriteria { Source = CollectSource.Manual, ScannedSQLs = lScanned });
      FWorld.Run(UIACommand.ModifyCollectCriteria, lCriteria);
      TestWorld.InUI(() =>
      {
        using (Form lWindow = FWorld.ShowMainWindow())
        {
          TestWorld.Click(TestWorld.FindAll<Panel>(TestWorld.Find<ucRecentBrowser>(lWindow, r => true), p => p.Tag is Set).First(p => p.Controls["name"].Text == "Other").Controls["name"]);
          ucThirdPageTabControl lHeader = TestWorld.Find<ucThirdPageTabControl>(lWindow, t => true);
          // The test waits until the header shows Other, so the later check cannot pass merely
          // because the header had not changed yet.
          TestWorld.Pump(() => lHeader.SessionName == "Other");
          FWorld.Controller.ExecuteInController_Dispatcher(new TCommandWithCallerID(UIACommand.StartCollect, UIAControl.Collect), lCriteria);
          FWorld.Settle(() => FWorld.Answered(UIACommand.StartCollect, ReturnType.Return));
          // The progress concerned Embedded, yet the header still names the open workload.
          Assert.Equal("Other", lHeader.SessionName);
        }
      });
      // Loading Embedded again shows all four scanned statements counted as used.
      Assert.Equal(4, RunSet(UIACommand.LoadSet, new Set { ID = lID }).Last(s => s.SQLCounters != null).SQLCounters.UsedSQL);
    }

    [Fact]
    public void ACollectionStoppedWhileItsStatementsAreSentHoldsTheSentOnesEverywhere()
    {
      // A database whose SQL area holds 100 more statements of SALES, in the test's own folder.
      string lFolder = Path.Combine(FWorld.Folder, "db");
      Directory.CreateDirectory(lFolder);
      XDocument lDb = XDocument.Load(Path.Combine(FWorld.Database, "ORCL.xml"));
      lDb.Root.SetAttributeValue("Name", "BULK");
      XElement lArea = lDb.Root.Element("SqlArea");
      // The template is the first SALES statement with an Executions attribute. Each copy keeps
      // its attributes but gets its own text and an Id from bulk0 to bulk99.
      XElement lSample = lArea.Elements("Sql").First(s => (string)s.Attribute("ParsingSchema") == "SALES" && s.Attribute("Executions") != null);
      for (int i = 0; i < 100; i++)
      {
        XElement lSql = new XElement(lSample) { Value = "SELECT cust_name FROM customers WHERE customer_id = " + i };
        lSql.SetAttributeValue("Id", "bulk" + i);
        lArea.Add(lSql);
      }
      lDb.Save(Path.Combine(lFolder, "BULK.xml"));
      Environment.SetEnvironmentVariable(OracleDb.OracleDatabase.FolderVariable, lFolder);
      // Connecting to BULK succeeds only because the database folder now points at the copy.
      Assert.Equal(0, TestWorld.Connect("SYSTEM@BULK", "manager", false));
      string lID = RunSet(UIACommand.NewSet, new Set { Name = "Stopped" })[0].ID;
      Set lCriteria = Criteria(lID, "SYSTEM@BULK", "SALES", new CollectCriteria { Source = CollectSource.SQLArea, SQLSchema = "SALES" });
      FWorld.Run(UIACommand.ModifyCollectCriteria, lCriteria);
      // The user stops as the second batch of statements comes in.
      int lBatches = 0;
      // Every command goes to FWorld's engine. Each reply is passed on before the count is
      // checked, so the second batch reaches the caller before the abort, which wraps the same
      // command in an abort envelope.
      ControllerTestEngine.Handler = (c, r) => FWorld.Engine.Execute(c, x =>
      {
        r(x);
        Set lSet;
        UIAXML.Read(x, out lSet);
        if (lSet != null && lSet.SQLs != null && lSet.State == SetState.SCFillingSQL && ++lBatches == 2)
          FWorld.Engine.Execute(TXMLOperator.Envelope(TXMLOperator.Z_Abort, c), y => { });
      });

      List<Set> lProgress = RunSet(UIACommand.StartCollect, lCriteria);

      Assert.Equal(SetState.SCAbortedSQL, lProgress.Last(s => s.State != SetState.None).State);
      // The SQL tab's statements, the Process tab's count and the workload opened again agree.
      int lSent = lProgress.Where(s => s.SQLs != null).Sum(s => s.SQLs.Count);
      // Each reply's SQLs are summed. At least one batch arrived before the abort, so the sum is
      // never 0.
      Assert.InRange(lSent, 1, 100);
      // The counter in the last reply that carries counters must equal the number of statements
      // delivered.
      Assert.Equal(lSent, lProgress.Last(s => s.SQLCounters != null).SQLCounters.CollectedSQL);
      // A new engine object, so LoadSet gets nothing from the engine that ran the collection.
      FWorld.Engine = new UIALib.Engine();
      // Only SQLs are requested, and their total must again equal the number sent.
      Assert.Equal(lSent, RunSet(UIACommand.LoadSet, new Set { ID = lID, Datatypes = new List<Datatype> { Datatype.SQLs } }).Where(s => s.SQLs != null).Sum(s => s.SQLs.Count));
    }
  }
}
