/*
 * Checks the XML serialization of sets and of the smaller messages exchanged with the engine by
 * writing objects and reading them back. FullSet fills nearly every part of a set, from collect
 * criteria and workload statements to a generation with indexes and script data, and RoundTrip
 * wraps the written set in a Sets root before reading it. Further tests cover writing only chosen
 * datatypes, the defaults an ID-only set leaves, what each reader gives for malformed input,
 * running-command lists, small request and reply types, and how Gens merges copies of a
 * generation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Quest.Tuning.Common;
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
  /// Pure serializer tests: no controller, engine or UI thread is involved.
  /// </summary>
  public class ModelXmlTests
  {
    /// <summary>
    /// Gives every part the writer handles a value, so any field the reader drops shows up as a
    /// difference when the result is written again.
    /// </summary>
    private static Set FullSet()
    {
      Set s = new Set();
      s.ID = "7";
      // Markup characters in the name check escaping in both directions.
      s.Name = "Nightly <AWR> & more";
      s.IsUserDefinedName = true;
      s.ConnectionProfile = "scott@orcl";
      s.ParsingSchema = "SCOTT";
      s.SourceConnectionProfile = "system@orcl";
      s.SourceParsingSchema = "HR";
      // A paused state and scheduled run mode, values away from the None defaults the ID-only test
      // expects.
      s.State = SetState.GAPausedIndexes;
      s.RunMode = RunMode.Scheduled;
      s.NumberOfTableToRecommendIndexes = 3;
      s.UpdatedPlanSQLID = 1;
      s.Goal = Goal.BestTime;
      // ModifiedTime holds the serializer's default engine time, which must still read back as
      // that same value.
      s.Info = new SetInfo { NumGen = 1, CreateTime = new DateTime(2024, 3, 1, 8, 0, 0), ModifiedTime = UIAXML.DEFAULT_ENGINE_DATETIME };
      s.SearchTime = new SearchTime { LastStart = new DateTime(2024, 3, 2, 1, 2, 3), NextStart = new DateTime(2024, 3, 3) };
      // 95.5 minutes checks that fractions of a minute survive the text form.
      s.SearchDuration = new SearchDuration { Total = TimeSpan.FromMinutes(95.5), SinceLastImprove = TimeSpan.FromSeconds(7), GAStarted = true };
      s.SQLCounters = new SQLCounters { UsedSQL = 2, CollectedSQL = 3, IgnoredSQL = 1 };
      s.SQLCounters.UsedSQLByType[TSQLStatementType.Select] = 2;
      s.Progress = new Progress { Type = "GA", Stage = "Done", Percent = 100 };
      s.AdvancedOption = new AdvancedOption { MaxLenCompositeIndex = 3, MaxNumIndex = 10, DWDegreePercent = 25, AllowDropIndex = true, BitmapProbabilityType = BitmapProbabilityType.User };
      s.StopCondition = new StopCondition { Enable = true, EnablePercentGoal = true, PercentGoal = 40, EnableStagnantDuration = true, StagnantDuration = TimeSpan.FromHours(2) };
      s.Schedule = new WindowsSchedule
      {
        Enable = true, Mode = WindowsScheduleMode.WEEKLY, StartDate = new DateTime(2024, 3, 4), StartTime = new DateTime(2024, 3, 4, 22, 30, 0),
        Duration = TimeSpan.FromHours(6), EnableEndDate = true, EndDate = new DateTime(2024, 6, 30), Every = 1,
        WeekDays = new List<DayOfWeek> { DayOfWeek.Monday, DayOfWeek.Friday }
      };
      s.UIPersist = new UIPersist { OracleMajorVersion = 19, ProgressGraphSetting = new ProgressGraphSetting { ZoomPercent = 150 } };
      CollectCriteria c = new CollectCriteria { Source = CollectSource.AWR, Date = new DateTime(2024, 3, 1), SQLSchema = "HR", Module = "", AWRTopNSQL = 50 };
      c.SnapIDs = new List<SnapshotStat> { new SnapshotStat { ID = "101", StartTime = new DateTime(2024, 3, 1, 10, 0, 0), Selected = true } };
      // A snapshot value with a fractional part, read back through GetValue.
      c.SnapIDs[0].Values[CriteriaGraphData.Blocks] = 1234.5;
      c.ScannedSQLs = new ScannedSQLs { new ScannedSQL { ID = "0", SQLText = "select 1 from dual", Line = 3, Column = 1, REF = 2 } };
      s.CollectCriteria = c;

      s.SQLs = new WorkloadSQLs();
      // Statement 0 carries a multi-line text with leading spaces, an explain plan that is itself
      // XML, and a key list mixing a string, an integer and null.
      WorkloadSQL q = new WorkloadSQL("0")
      {
        Name = "SQL 1", CollectedSQLID = "12", SQLText = "select *\n  from emp where deptno = :1", SQLType = TSQLStatementType.Update,
        OriginalSQLStatus = SQLState.Valid, UserIgnore = UserIgnore.IgnoreByUser, SystemIgnore = SystemIgnore.Duplicate,
        ParsedExplainPlan = "<Plan><Step id=\"1\"/></Plan>", IndexIDs = new List<string> { "I1" },
        NumOfExecution = new TimeslotStat<double> { Total = 42 },
        ActualStatList = new TimeslotStat<Dictionary<string, double>> { Total = new Dictionary<string, double> { { "BUFFER_GETS_DELTA", 10.25 } } },
        SQLKeyList = new Dictionary<string, object> { { "SQL_ID", "abc" }, { "PLAN_HASH", 77 }, { "NONE", null } },
        ImprovedPlanStat = new GoalStat()
      };
      // Original and improved cost of statement 0; the same statistics object also serves as the
      // generation's total.
      q.ImprovedPlanStat.Original[Goal.Cost] = 200;
      q.ImprovedPlanStat.Improved[Goal.Cost] = 50;
      s.SQLs.Add(q);
      s.SQLs.Add(new WorkloadSQL("1") { SQLText = "delete from t", SQLType = TSQLStatementType.Delete });

      Gen g = new Gen { ID = "3", Goal = Goal.Cost, ResultTime = new DateTime(2024, 3, 2, 3, 0, 0), SearchDuration = TimeSpan.FromMinutes(12), LastReviewedTime = new DateTime(2024, 3, 5) };
      g.Counters = new GenCounters { UsedSQL = 2, Index = 1, ImprovedSQL = 1, IndexCompositeBTree = 1 };
      g.Counters.ImprovedSQLByType[TSQLStatementType.Update] = 1;
      // The generation's total and its timeslot 101 share the statement's statistics, and the
      // generation improvement expected below is also 0.75.
      g.Stat = new TimeslotStat<GoalStat> { Total = q.ImprovedPlanStat };
      g.Stat.Timeslots["101"] = q.ImprovedPlanStat;
      g.Indexes = new RecommendedIndexes();
      // Index I1 includes a function-based descending column, which must read back intact.
      g.Indexes.Add(new RecommendedIndex("I1")
      {
        Name = "EMP_IX1", Schema = "SCOTT", TableSchema = "SCOTT", TableName = "EMP", IndexTypeString = "",
        Columns = new List<string> { "DEPTNO", "UPPER(ENAME) DESC" }, SQLIDs = new List<string> { "0" }, NumSQL = 1, NumOfTotalSQLPercent = 50
      });
      g.SQLs = new WorkloadSQLs();
      // The same statement object sits in both the set's and the generation's workload.
      g.SQLs.Add(q);
      g.ScriptUserData = new ScriptUserData();
      // Script user data overrides I1's name and tablespace.
      g.ScriptUserData.AddIndexCustomValue(new RecommendedIndex("I1") { Name = "MY_IX", Tablespace = "USERS" });
      g.ProjectionStats = new List<ProjectionStats> { new ProjectionStats { TimeslotID = "101", Total = new List<ProjectionStat> { new ProjectionStat { ProjectionType = ProjectionType.CPU, Original = 9, Project = 4 } } } };
      s.Gens = new Gens();
      s.Gens.Add(g);
      // Best is the same generation as Gens[0].
      s.Best = g;
      s.TimeslotedSQLIDs = new TimeslotedRefIDs { DictTimeslot = new Dictionary<string, List<int>> { { "101", new List<int> { 12, 13 } } } };
      return s;
    }

    private static Set RoundTrip(Set aSet)
    {
      Set lRead;
      // Write gives a single Set element; the reader takes it inside a Sets root, so the wrapper
      // is added here.
      UIAXML.Read("<Sets>" + UIAXML.Write(aSet) + "</Sets>", out lRead);
      return lRead;
    }

    [Fact]
    public void FullSetSurvivesWriteThenRead()
    {
      Set lSet = FullSet();
      string lXml = UIAXML.Write(lSet);
      Set lRead = RoundTrip(lSet);

      // Writing what was read gives the same document: every written field was read back.
      Assert.Equal(lXml, UIAXML.Write(lRead));
      Assert.Equal(Goal.ElapsedTime, lRead.Goal);
      Assert.Equal(SetState.GAPausedIndexes, lRead.State);
      Assert.Equal("Nightly <AWR> & more", lRead.Name);
      // The default engine time reads back unchanged rather than as missing.
      Assert.Equal(UIAXML.DEFAULT_ENGINE_DATETIME, lRead.Info.ModifiedTime);
      Assert.Equal(TimeSpan.FromMinutes(95.5), lRead.SearchDuration.Total);
      Assert.Equal(40, lRead.StopCondition.PercentGoal);
      Assert.Equal(WindowsScheduleMode.WEEKLY, lRead.Schedule.Mode);
      Assert.Equal(new DateTime(2024, 6, 30), lRead.Schedule.EndDate);
      Assert.Equal("select *\n  from emp where deptno = :1", lRead.SQLs["0"].SQLText);
      // 0.75 matches (200 - 50) / 200 from the costs set in FullSet.
      Assert.Equal(0.75, lRead.SQLs["0"].ImprovedCost);
      // The integer key value comes back as an integer, not as text.
      Assert.Equal(77, lRead.SQLs["0"].SQLKeyList["PLAN_HASH"]);
      // Columns read back joined with a comma and a space.
      Assert.Equal("DEPTNO, UPPER(ENAME) DESC", lRead.Gens[0].Indexes["I1"].ColumnsString);
      Assert.Equal("MY_IX", lRead.Best.ScriptUserData.GetIndexCustomValue("I1").Name);
      Assert.Equal(0.75, lRead.Best.Improvement);
      // The generation was written with a LastReviewedTime and reads back as reviewed.
      Assert.True(lRead.Best.Reviewed);
      Assert.Equal(1234.5, ((CollectCriteria)lRead.CollectCriteria).SnapIDs[0].GetValue(CriteriaGraphData.Blocks));
    }

    [Fact]
    public void PartialDatatypesWriteOnlyTheNamedParts()
    {
      Set lSet = FullSet();
      // Only the goal and stop condition are named for writing.
      lSet.Datatypes = new List<Datatype> { Datatype.Goal, Datatype.StopCondition };
      Set lRead = RoundTrip(lSet);

      Assert.Equal(Goal.ElapsedTime, lRead.Goal);
      Assert.NotNull(lRead.StopCondition);
      // The Datatypes list itself travels with the set.
      Assert.Equal(lSet.Datatypes, lRead.Datatypes);
      // The connection profile is written even though it is not named.
      Assert.Equal("scott@orcl", lRead.ConnectionProfile);
      // Every part not named reads back as null.
      Assert.Null(lRead.AdvancedOption);
      Assert.Null(lRead.Schedule);
      Assert.Null(lRead.CollectCriteria);
      Assert.Null(lRead.SQLs);
      Assert.Null(lRead.Gens);
      Assert.Null(lRead.Best);
      Assert.Null(lRead.UIPersist);
    }

    [Fact]
    public void AnIdOnlyReplyLeavesEverythingUnset()
    {
      Set lRead = RoundTrip(new Set { ID = "1" });
      Assert.Equal(Goal.Unknown, lRead.Goal);
      Assert.Equal(SetState.None, lRead.State);
      Assert.Equal(RunMode.None, lRead.RunMode);
      // An unwritten number reads back as the common default number instead of zero.
      Assert.Equal(TOracleCommon.DEFAULT_NUMBER, lRead.UpdatedPlanSQLID);
      Assert.Null(lRead.Name);
      // Unwritten parts are null rather than empty objects.
      Assert.Null(lRead.SQLCounters);
      Assert.Null(lRead.SearchDuration);
    }

    [Fact]
    public void ReadersRejectMalformedInput()
    {
      Set lSet;
      List<Set> lSets;
      int lInt;
      List<SnapshotStat> lSnaps;
      CriteriaValueList lValues;
      string lDdl;
      List<string> lNames;
      List<ScannedSQL> lScanned;

      // Input that is not XML gives a null set.
      UIAXML.Read("not xml", out lSet);
      Assert.Null(lSet);
      // A Sets root without a Set gives null from the single-set reader, while the list reader
      // gives null for broken input and an empty list here.
      UIAXML.Read("<Sets/>", out lSet);
      Assert.Null(lSet);
      UIAXML.Read("<Sets><Set", out lSets);
      Assert.Null(lSets);
      UIAXML.Read("<Sets/>", out lSets);
      Assert.Empty(lSets);
      // The integer readers report failure as -1; writing 0 and reading it back shows 0 is a real
      // value, not a failure.
      UIAXML.ReadUIReady("<Value>x</Value>", out lInt);
      Assert.Equal(-1, lInt);
      UIAXML.ReadUIReady(UIAXML.WriteUIReady(0), out lInt);
      Assert.Equal(0, lInt);
      UIAXML.ReadStatusId("<Sets/>", out lInt);
      Assert.Equal(-1, lInt);
      // Readers of single values give null on bad input, while the tablespace and
      // scanned-statement readers give empty lists.
      SQLWorkloadXML.ReadSnapshots("<<", out lSnaps);
      Assert.Null(lSnaps);
      UIAXML.ReadValues("", out lValues);
      Assert.Null(lValues);
      SQLWorkloadOracleCommon.ReadDDL("garbage", out lDdl);
      Assert.Null(lDdl);
      SQLWorkloadOracleCommon.ReadTablespaces("garbage", out lNames);
      Assert.Empty(lNames);
      SQLWorkloadOracleCommon.ReadOldCIAXML("garbage", out lScanned);
      Assert.Empty(lScanned);
    }

    [Fact]
    public void RunningCommandsRoundTrip()
    {
      // The stored command text holds a whole Sets document, which must survive being nested in
      // the running-commands XML unchanged.
      string lCommand = "<Command Name=\"UIAStartCollect\" Type=\"Oracle\"><Sets>" + UIAXML.Write(new Set { ID = "9" }) + "</Sets></Command>";
      string lXml = UIAXML.WriteRunningCommands(new List<string> { "9" }, new List<UIACommand> { UIACommand.StartCollect }, new List<string> { lCommand });
      int lStatus;
      List<string> lSetIDs, lCommands, lUniqueIDs;
      List<UIACommand> lCodes;

      // The same document carries a status ID as well as the command lists.
      UIAXML.ReadStatusId(lXml, out lStatus);
      UIAXML.ReadRunningCommands(lXml, out lSetIDs, out lCodes, out lCommands, out lUniqueIDs);
      Assert.Equal((int)UIAStatus.PreSQLSelection, lStatus);
      Assert.Equal(UIACommand.StartCollect, Assert.Single(lCodes));
      Assert.Equal(lCommand, lCommands[0]);
      // The unique IDs read back are the set IDs that were written.
      Assert.Equal("9", lUniqueIDs[0]);
    }

    [Fact]
    public void RequestsAndSmallRepliesRoundTrip()
    {
      // An ignore request carrying one statement with text.
      IgnoreSQLs lIgnore = new IgnoreSQLs { Ignore = UserIgnore.IgnoreByUser, Set = new Set { ID = "4", SQLs = new WorkloadSQLs() } };
      lIgnore.Set.SQLs.Add(new WorkloadSQL("2") { SQLText = "select 2 from dual" });
      IgnoreSQLs lIgnoreRead;
      UIAXML.Read("<Sets>" + UIAXML.Write(lIgnore) + "</Sets>", out lIgnoreRead);
      Assert.Equal(UserIgnore.IgnoreByUser, lIgnoreRead.Ignore);
      Assert.True(lIgnoreRead.Set.SQLs.ContainsKey("2"));
      // Only the statement's ID travels; its text reads back null.
      Assert.Null(lIgnoreRead.Set.SQLs["2"].SQLText);

      // Values include a single space, which must come back unchanged.
      CriteriaValueList lList = new CriteriaValueList { SetID = "4", Argument = "PADBUser", Date = new DateTime(2024, 1, 2), Values = new List<string> { "A", " " },
        KeyValues = new List<KeyValueString> { new KeyValueString("Scott", "17", "DBUSER") } };
      CriteriaValueList lListRead;
      // The list is written without a wrapper, so the reader is given it inside Set and Sets
      // elements.
      SQLWorkloadOracleCommon.ReadKeyValues("<Sets><Set>" + SQLWorkloadOracleCommon.Write(lList) + "</Set></Sets>", out lListRead);
      Assert.Equal(lList.Values, lListRead.Values);
      Assert.Equal("17", lListRead.KeyValues[0].Value);
      Assert.Equal(lList.Date, lListRead.Date);

      SGAGraphArgument lArg;
      SQLWorkloadOracleCommon.Read(SQLWorkloadOracleCommon.Write(new SGAGraphArgument { SetID = "4", Argument = "SQLAreaModule", Schema = "HR" }), out lArg);
      Assert.Equal("HR", lArg.Schema);

      ScanOptions lOptions;
      // ScanOptions is read from an XmlReader over its written text rather than from a string.
      using (XmlReader lReader = XmlReader.Create(new StringReader(SQLWorkloadOracleCommon.Write(new ScanOptions { SkipDual = true, NumOfSkipChar = 6, ContinChar = "-" }))))
        SQLWorkloadOracleCommon.Read(lReader, out lOptions);
      Assert.True(lOptions.SkipDual);
      Assert.Equal(6, lOptions.NumOfSkipChar);
    }

    [Fact]
    public void GensMergePartialCopiesUnlessReplaced()
    {
      Gens lGens = new Gens();
      // Adding a second copy of generation 1 merges it into the first: the index list from the
      // first copy and the SQL list from the second are both kept.
      lGens.Add(new Gen { ID = "1", Indexes = new RecommendedIndexes() });
      lGens.AddRange(new[] { new Gen { ID = "1", SQLs = new WorkloadSQLs() } });
      Assert.NotNull(lGens[0].Indexes);
      Assert.NotNull(lGens[0].SQLs);

      // Update replaces the generation outright, so parts missing from the new copy become null
      // and no second entry appears.
      lGens.Update(new[] { new Gen { ID = "1" } });
      Assert.Equal(1, lGens.Count);
      Assert.Null(lGens[0].Indexes);
    }
  }
}
