// Stands in for the analysis engine: the index search. It reads the tables the workload's SQL uses, derives candidate
// indexes from each statement's predicates, joins and ORDER/GROUP BY, costs sets of them with the cost model for the
// set's goal and streams a generation at each improvement; and it answers for the generations found.
using System;
using System.Collections.Generic;
using System.Linq;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Oracle.UIA;
using Quest.Tuning.Preferences;
using Quest.Tuning.SQLWorkload;
using Set = Quest.Tuning.Oracle.UIA.Set;

namespace UIALib
{
  internal static class IndexAdvisor
  {
    private static readonly Goal[] FGoals = { Goal.Cost, Goal.IO, Goal.CPU, Goal.ElapsedTime };
    private const int cDetailedGens = 10;

    /// <summary>A used statement of the search: bound to the tables, its weight (executions) and its original plan.</summary>
    private class Item
    {
      public WorkloadSQL SQL;
      public BoundSql Bound;
      public double Weight;
      public Plan Original;
      public Plan Current;
      public HashSet<TableInfo> Tables;
    }

    /// <summary>The message the program shows its own dialog for when no table suits indexing.</summary>
    private static string NoTableFound
    {
      get
      {
        try
        {
          return new System.Resources.ResourceManager("Quest.Tuning.Oracle.UIA.rcUIA", typeof(UIAXML).Assembly).GetString("NoTableFound") ?? "No Table Found";
        }
        catch (System.Resources.MissingManifestResourceException)
        {
          return "No Table Found";
        }
      }
    }

    private static void Send(Request r, Set aSet, SetState aState, Progress aProgress, IEnumerable<Gen> aGens)
    {
      string lDoc;
      lock (aSet)
      {
        aSet.State = aState;
        r.Engine.Touch(aSet);
        Set lReply = WorkloadStore.Base(aSet);
        lReply.Progress = aProgress;
        if (aGens != null)
        {
          lReply.Gens = new Gens();
          lReply.Gens.AddRange(aGens);
        }
        lDoc = Engine.Doc(lReply);
      }
      r.Send(lDoc);
    }

    private static bool Paused(Request r, Set aSet, SetState aPausing, SetState aPaused)
    {
      if (!r.Job.Stopping)
        return false;
      Send(r, aSet, aPausing, null, null);
      lock (aSet)
      {
        aSet.RunMode = RunMode.Stopped;
        End(aSet);
      }
      Send(r, aSet, aPaused, null, null);
      return true;
    }

    private static void End(Set aSet)
    {
      aSet.SearchTime = aSet.SearchTime ?? new SearchTime();
      aSet.SearchTime.LastStart = aSet.SearchTime.CurrentStart;
      aSet.SearchTime.LastStop = DateTime.Now;
      aSet.SearchTime.CurrentStart = aSet.SearchTime.CurrentStop = DateTime.MinValue;
    }

    /// <summary>
    /// Runs the search: tables (TL), candidates (IC), then the search proper (GA) until no set of candidates does
    /// better, a stop condition holds, aUntil (a schedule's window) passes or the search is stopped. The time to search
    /// for (ProcessDuration) bounds an immediate run only: a scheduled one runs to its window's end, as the Process page
    /// hides that condition once a schedule is set.
    /// </summary>
    public static void Search(Request r, DateTime aUntil)
    {
      Set lSet = r.Stored;
      bool lScheduled = aUntil != DateTime.MinValue;
      DateTime lStart = DateTime.Now;
      AdvancedOption lOptions;
      StopCondition lStop;
      Goal lGoal;
      TimeSpan lBefore;
      lock (lSet)
      {
        lSet.ConnectionProfile = r.Set.ConnectionProfile ?? lSet.ConnectionProfile;
        lSet.ParsingSchema = r.Set.ParsingSchema ?? lSet.ParsingSchema;
        lSet.RunMode = lScheduled ? RunMode.Scheduled : RunMode.Started;
        lSet.ErrorMessage = null;
        lSet.SearchTime = lSet.SearchTime ?? new SearchTime();
        lSet.SearchTime.CurrentStart = lStart;
        lSet.SearchTime.CurrentStop = lScheduled ? aUntil : DateTime.MinValue;
        lOptions = lSet.AdvancedOption ?? new AdvancedOption { MaxLenCompositeIndex = TOracleCommon.DEFAULT_NUMBER, MaxNumIndex = TOracleCommon.DEFAULT_NUMBER };
        lStop = lSet.StopCondition ?? new StopCondition();
        lGoal = lSet.Goal == Goal.Unknown ? Goal.Cost : lSet.Goal;
        lBefore = lSet.Gens != null && lSet.Gens.HasElement() && lSet.SearchDuration != null ? lSet.SearchDuration.Total : TimeSpan.Zero;
      }
      // Tables: every table the used statements read, with its figures.
      Send(r, lSet, SetState.TLFillingTable, new Progress { Type = "GenTable", Percent = 0 }, null);
      List<Item> lItems = new List<Item>();
      try
      {
        Catalog lCatalog = new Catalog(Engine.Session(lSet.ConnectionProfile));
        List<WorkloadSQL> lUsed;
        lock (lSet)
          lUsed = (lSet.SQLs ?? new WorkloadSQLs()).Where(WorkloadStore.IsUsed).ToList();
        foreach (WorkloadSQL lSQL in lUsed)
        {
          if (Paused(r, lSet, SetState.TLPausingTable, SetState.TLPausedTable))
            return;
          string lMissing;
          SqlShape lShape = SqlReader.Read(lSQL.SQLText);
          BoundSql lBound = lShape == null ? null : lCatalog.Bind(lShape, Collector.Schemas(lSet, lSQL, lCatalog.Session), out lMissing);
          if (lBound != null && lBound.Tables.Count > 0)
            lItems.Add(new Item { SQL = lSQL, Bound = lBound, Weight = Math.Max(1, lSQL.NumOfExecutionTotal), Tables = new HashSet<TableInfo>(lBound.Tables.Select(t => t.Table)) });
        }
      }
      catch (Exception ex)
      {
        Fail(r, lSet, lScheduled ? SetState.TLErrorFillingTableStillScheduling : SetState.TLErrorFillingTable, ex.Message);
        throw;
      }
      List<TableInfo> lTables = lItems.SelectMany(i => i.Tables).Distinct().ToList();
      if (lTables.Count == 0)
      {
        Fail(r, lSet, lScheduled ? SetState.TLErrorFillingTableStillScheduling : SetState.TLErrorFillingTable, NoTableFound);
        throw new EngineError(NoTableFound);
      }
      lock (lSet)
        lSet.NumberOfTableToRecommendIndexes = lTables.Count;
      Send(r, lSet, SetState.TLAllFilled, new Progress { Type = "GenTable", Percent = 100 }, null);

      // Candidates.
      Send(r, lSet, SetState.ICFillingIndexCandidates, new Progress { Type = "IndexCandidate", Percent = 0 }, null);
      if (Paused(r, lSet, SetState.ICPausingIndexCandidates, SetState.ICPausedIndexCandidates))
        return;
      List<IndexDef> lCandidates = Candidates(lItems, lOptions);
      Send(r, lSet, SetState.ICAllFilled, new Progress { Type = "IndexCandidate", Percent = 100 }, null);

      // The search: each round adds the candidate that lowers the workload's figure for the goal most.
      bool lUpkeep = lOptions.IncludeDML;
      int lMaxIndexes = lOptions.MaxNumIndex > 0 ? lOptions.MaxNumIndex : TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.DEFAULT_NUM_OF_RECOMMENDED_INDEX);
      List<IndexDef> lChosen = new List<IndexDef>();
      Func<List<IndexDef>, Func<TableInfo, IEnumerable<IndexDef>>> lIndexesOf = c => t => t.Indexes.Concat(c.Where(i => i.Table == t));
      // A search stopped before goes on from the indexes of its latest result.
      Gen lLatest;
      lock (lSet)
        lLatest = lSet.Gens == null ? null : lSet.Gens.GetLatest();
      if (lLatest != null && lLatest.Indexes != null)
        lChosen = lCandidates.Where(c => lLatest.Indexes.Any(x => x.TableSchema == c.Table.Owner && x.TableName == c.Table.Name && x.Columns.SequenceEqual(c.Columns)
          && (x.IndexTypeString == "BITMAP") == c.Bitmap)).ToList();
      foreach (Item lItem in lItems)
      {
        lItem.Original = CostModel.Explain(lItem.Bound, lIndexesOf(new List<IndexDef>()), lUpkeep);
        lItem.Current = CostModel.Explain(lItem.Bound, lIndexesOf(lChosen), lUpkeep);
      }
      double lOriginal = lItems.Sum(i => i.Weight * i.Original.Figures.Get(lGoal));
      double lTotal = lItems.Sum(i => i.Weight * i.Current.Figures.Get(lGoal));
      DateTime lGAStart = DateTime.Now;
      DateTime lLastImprove = lGAStart;
      DateTime lShown = lGAStart;
      lock (lSet)
        lSet.SearchDuration = new SearchDuration { Total = lBefore + (lGAStart - lStart), InitializeTime = lGAStart - lStart, GAStarted = true };
      Send(r, lSet, SetState.GAFillingIndexes, new Progress { Type = "GA", Stage = "Searching" }, null);
      while (true)
      {
        if (Paused(r, lSet, SetState.GAPausingIndexes, SetState.GAPausedIndexes))
          return;
        double lGain = lOriginal <= 0 ? 0 : (lOriginal - lTotal) * 100 / lOriginal;
        TimeSpan lRunning = DateTime.Now - lStart;
        if ((lStop.EnablePercentGoal && lStop.PercentGoal > 0 && lGain >= lStop.PercentGoal) || (lStop.EnableProcessDuration && !lScheduled && lStop.ProcessDuration > TimeSpan.Zero && lRunning >= lStop.ProcessDuration)
          || (lStop.EnableStagnantDuration && lStop.StagnantDuration > TimeSpan.Zero && DateTime.Now - lLastImprove >= lStop.StagnantDuration) || (lScheduled && DateTime.Now >= aUntil))
          break;
        // A move adds a candidate, or drops a chosen index whose upkeep costs more than it saves.
        List<List<IndexDef>> lMoves = lChosen.Select(i => lChosen.Where(x => x != i).ToList()).ToList();
        if (lChosen.Count < lMaxIndexes)
          lMoves.AddRange(lCandidates.Where(c => !lChosen.Contains(c)).Select(c => lChosen.Concat(new[] { c }).ToList()));
        List<IndexDef> lBest = null;
        Dictionary<Item, Plan> lBestPlans = null;
        double lBestTotal = lTotal - Math.Max(1e-9, lTotal * 1e-7);
        foreach (List<IndexDef> lMove in lMoves.TakeWhile(m => !r.Job.Stopping))
        {
          // Each second the time searched and since the last improvement go out as they grow, with the results so far
          // for a page opened meanwhile (its own load of them waits for the search's end).
          if (DateTime.Now - lShown >= TimeSpan.FromSeconds(1))
          {
            string lDoc;
            lShown = DateTime.Now;
            lock (lSet)
            {
              lSet.SearchDuration = new SearchDuration { Total = lBefore + (lShown - lStart), SinceLastImprove = lShown - lLastImprove, InitializeTime = lGAStart - lStart, GAStarted = true };
              Set lReply = WorkloadStore.Base(lSet);
              if (lSet.Gens != null)
              {
                lReply.Gens = new Gens();
                lReply.Gens.AddRange(lSet.Gens.Select(g => WorkloadStore.GenSummary(g, false)));
              }
              lDoc = Engine.Doc(lReply);
            }
            r.Send(lDoc);
          }
          TableInfo lChanged = lMove.Count > lChosen.Count ? lMove.Last().Table : lChosen.First(c => !lMove.Contains(c)).Table;
          Dictionary<Item, Plan> lPlans = lItems.Where(i => i.Tables.Contains(lChanged)).ToDictionary(i => i, i => CostModel.Explain(i.Bound, lIndexesOf(lMove), lUpkeep));
          double lMoveTotal = lTotal + lPlans.Sum(p => p.Key.Weight * (p.Value.Figures.Get(lGoal) - p.Key.Current.Figures.Get(lGoal)));
          if (lMoveTotal < lBestTotal)
          {
            lBest = lMove;
            lBestPlans = lPlans;
            lBestTotal = lMoveTotal;
          }
        }
        if (r.Job.Stopping)
          continue;
        if (lBest == null)
          break;
        lChosen = lBest;
        foreach (KeyValuePair<Item, Plan> lPlan in lBestPlans)
          lPlan.Key.Current = lPlan.Value;
        lTotal = lBestTotal;
        lLastImprove = DateTime.Now;
        Gen lGen = NewGen(lSet, lItems, lChosen, lGoal, lBefore + (DateTime.Now - lStart));
        List<Gen> lStream = new List<Gen>();
        lock (lSet)
        {
          lSet.Gens = lSet.Gens ?? new Gens();
          lSet.Gens.Add(lGen);
          lSet.Best = WorkloadStore.GenSummary(lGen, true);
          lSet.Info = lSet.Info ?? new SetInfo();
          lSet.Info.NumGen = lSet.Gens.Count;
          lSet.SearchDuration = new SearchDuration { Total = lBefore + (DateTime.Now - lStart), InitializeTime = lGAStart - lStart, GAStarted = true };
          // Only the latest generations keep their details.
          foreach (Gen lOld in lSet.Gens.Take(Math.Max(0, lSet.Gens.Count - cDetailedGens)).Where(g => !g.DetailsPurged))
          {
            lOld.DetailsPurged = true;
            lOld.SQLs = null;
            lOld.Indexes = null;
            lOld.ProjectionStats = null;
            lStream.Add(WorkloadStore.GenSummary(lOld, false));
          }
          lStream.Add(WorkloadStore.GenSummary(lGen, true));
        }
        Send(r, lSet, SetState.GAFillingIndexes, new Progress { Type = "GA", Stage = "Searching", Percent = (int)Math.Round(lOriginal <= 0 ? 0 : (lOriginal - lTotal) * 100 / lOriginal) }, lStream);
      }
      lock (lSet)
      {
        lSet.SearchDuration = new SearchDuration { Total = lBefore + (DateTime.Now - lStart), SinceLastImprove = DateTime.Now - lLastImprove, InitializeTime = lGAStart - lStart, GAStarted = true };
        if (!lScheduled)
          lSet.RunMode = RunMode.Stopped;
        End(lSet);
      }
      Send(r, lSet, SetState.GAPausedIndexes, new Progress { Type = "GA", Stage = "Done", Percent = 100 }, null);
    }

    private static void Fail(Request r, Set aSet, SetState aState, string aMessage)
    {
      lock (aSet)
      {
        aSet.ErrorMessage = aMessage;
        if (aSet.RunMode == RunMode.Started)
          aSet.RunMode = RunMode.Stopped;
        End(aSet);
      }
      Send(r, aSet, aState, null, null);
    }

    #region candidates
    /// <summary>
    /// Per statement and table: single columns of its filters and joins, the equality columns (most selective first)
    /// alone, with the first range column, with the ORDER BY columns and after a join column, and the GROUP BY
    /// columns; within the options' column limit, function-based only when allowed, bitmap for few distinct values
    /// when the bitmap choice is auto-detect, or user-defined with a data-warehouse share of at least half (the share
    /// counts only then, as the options page shows it only then). Candidates an existing index already leads with
    /// are left out.
    /// </summary>
    private static List<IndexDef> Candidates(List<Item> aItems, AdvancedOption aOptions)
    {
      int lMaxLength = aOptions.MaxLenCompositeIndex > 0 ? aOptions.MaxLenCompositeIndex : TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.DEFAULT_COMPOSITE_COLUMN_NUM);
      bool lBitmap = aOptions.BitmapProbabilityType == BitmapProbabilityType.Auto || aOptions.BitmapProbabilityType == BitmapProbabilityType.User && aOptions.DWDegreePercent >= 50;
      HashSet<TableInfo> lChanged = new HashSet<TableInfo>(aItems.Where(i => i.Bound.Type != TSQLStatementType.Select).Select(i => i.Bound.Tables[0].Table));
      Dictionary<string, IndexDef> lResult = new Dictionary<string, IndexDef>();
      Action<TableInfo, IEnumerable<string>, bool> lAdd = (t, aColumns, aIsBitmap) =>
      {
        List<string> lColumns = aColumns.Distinct().Where(c => aOptions.FunctionalIndex || !c.Contains("(")).Take(Math.Max(1, lMaxLength)).ToList();
        if (lColumns.Count == 0 || t.Indexes.Any(i => i.Columns.Count >= lColumns.Count && i.Columns.Take(lColumns.Count).Select(c => c.Replace(" DESC", "")).SequenceEqual(lColumns.Select(c => c.Replace(" DESC", "")))))
          return;
        IndexDef lIndex = new IndexDef { Table = t, Owner = t.Owner, Bitmap = aIsBitmap, Tablespace = t.Indexes.Select(i => i.Tablespace).FirstOrDefault(s => s != null) ?? t.Tablespace };
        lIndex.Columns.AddRange(lColumns);
        if (!lResult.ContainsKey(lIndex.Signature))
        {
          lIndex.ID = (lResult.Count + 1).ToString();
          string lTable = t.Name.Length > 20 ? t.Name.Substring(0, 20) : t.Name;
          lIndex.Name = "IX_" + lTable + "_" + lIndex.ID;
          lResult[lIndex.Signature] = lIndex;
        }
      };
      foreach (Item lItem in aItems)
      {
        foreach (BoundTable b in lItem.Bound.Tables)
        {
          TableInfo t = b.Table;
          List<string> lEq = b.Filters.Where(f => f.Value == PredKind.Eq || f.Value == PredKind.In).Select(f => f.Key).OrderByDescending(c => t.Ndv(c)).ToList();
          List<string> lRange = b.Filters.Where(f => f.Value == PredKind.Range || f.Value == PredKind.Like).Select(f => f.Key).ToList();
          List<string> lJoins = b.Joins.Select(j => j.Item1).Distinct().ToList();
          List<string> lOrder = lItem.Bound.OrderBy.All(o => o.Item1 == b) ? lItem.Bound.OrderBy.Select(o => o.Item3 ? o.Item2 + " DESC" : o.Item2).ToList() : new List<string>();
          List<string> lGroup = lItem.Bound.GroupBy.Where(g => g.Item1 == b).Select(g => g.Item2).ToList();
          foreach (string c in lEq.Concat(lRange).Concat(lJoins))
            lAdd(t, new[] { c }, false);
          lAdd(t, lEq, false);
          lAdd(t, lEq.Concat(lRange.Take(1)), false);
          if (lOrder.Count > 0)
            lAdd(t, lEq.Concat(lOrder), false);
          foreach (string j in lJoins)
            lAdd(t, new[] { j }.Concat(lEq), false);
          lAdd(t, lGroup, false);
          if (lBitmap && !lChanged.Contains(t))
            foreach (string c in lEq.Where(c => t.Ndv(c) <= Math.Max(2, t.Rows / 1000)))
              lAdd(t, new[] { c }, true);
        }
      }
      return lResult.Values.ToList();
    }
    #endregion

    #region generations
    private static Dictionary<string, double> Actual(WorkloadSQL aSQL, string aSlot)
    {
      Dictionary<string, double> lStats = null;
      if (aSQL.ActualStatList != null)
      {
        if (aSlot == null)
          lStats = aSQL.ActualStatList.Total;
        else
          aSQL.ActualStatList.Timeslots.TryGetValue(aSlot, out lStats);
      }
      return lStats ?? new Dictionary<string, double>();
    }

    private static double Measured(WorkloadSQL aSQL, string aSlot, ProjectionType aType, Figures aPlan, double aWeight)
    {
      Dictionary<string, double> lStats = Actual(aSQL, aSlot);
      string lName = aType == ProjectionType.IO ? "DISK_READS" : aType == ProjectionType.CPU ? "CPU_TIME" : "ELAPSED_TIME";
      double lValue;
      if (lStats.TryGetValue(lName, out lValue) || lStats.TryGetValue(lName + "_DELTA", out lValue))
        return aType == ProjectionType.IO ? lValue : lValue / 1e6;
      // Without measured figures (manual SQL) the plan's figures stand in.
      return aWeight * (aType == ProjectionType.IO ? aPlan.IO : aType == ProjectionType.CPU ? aPlan.CPU / 1e6 : aPlan.Elapsed / 1e6);
    }

    private static List<ProjectionStat> Projection(IEnumerable<Item> aItems, string aSlot)
    {
      List<ProjectionStat> lList = new List<ProjectionStat>();
      foreach (ProjectionType lType in new[] { ProjectionType.IO, ProjectionType.CPU, ProjectionType.ElapsedTime })
      {
        ProjectionStat lStat = new ProjectionStat { ProjectionType = lType };
        foreach (Item i in aItems)
        {
          double lOriginal = Measured(i.SQL, aSlot, lType, i.Original.Figures, Weight(i, aSlot));
          Goal lGoal = lType == ProjectionType.IO ? Goal.IO : lType == ProjectionType.CPU ? Goal.CPU : Goal.ElapsedTime;
          double lBefore = i.Original.Figures.Get(lGoal);
          lStat.Original += lOriginal;
          lStat.Project += lBefore <= 0 ? lOriginal : lOriginal * i.Current.Figures.Get(lGoal) / lBefore;
        }
        lList.Add(lStat);
      }
      return lList;
    }

    private static double Weight(Item aItem, string aSlot)
    {
      double lExecutions;
      if (aSlot == null)
        return aItem.Weight;
      return aItem.SQL.NumOfExecution != null && aItem.SQL.NumOfExecution.Timeslots.TryGetValue(aSlot, out lExecutions) ? lExecutions : 0;
    }

    private static GoalStat Stat(IEnumerable<Item> aItems, string aSlot)
    {
      GoalStat lStat = new GoalStat();
      foreach (Goal lGoal in FGoals)
      {
        lStat.Original[lGoal] = aItems.Sum(i => Weight(i, aSlot) * i.Original.Figures.Get(lGoal));
        lStat.Improved[lGoal] = aItems.Sum(i => Weight(i, aSlot) * i.Current.Figures.Get(lGoal));
      }
      return lStat;
    }

    /// <summary>A generation of the chosen indexes: the statements whose figures changed, before and after, and the totals.</summary>
    private static Gen NewGen(Set aSet, List<Item> aItems, List<IndexDef> aChosen, Goal aGoal, TimeSpan aDuration)
    {
      Gen lGen = new Gen { Goal = aGoal, ResultTime = DateTime.Now, SearchDuration = aDuration, Counters = new GenCounters(), SQLs = new WorkloadSQLs(), Indexes = new RecommendedIndexes() };
      lock (aSet)
      {
        lGen.ID = ((aSet.Gens == null ? 0 : aSet.Gens.Select(g => int.Parse(g.ID)).DefaultIfEmpty(0).Max()) + 1).ToString();
        SQLCounters lCounters = aSet.SQLCounters ?? WorkloadStore.Count(aSet.SQLs);
        lGen.Counters.UsedSQL = lCounters.UsedSQL;
        lGen.Counters.CollectedSQL = lCounters.CollectedSQL;
        lGen.Counters.IgnoredSQL = lCounters.IgnoredSQL;
        foreach (KeyValuePair<TSQLStatementType, int> lType in lCounters.UsedSQLByType)
          lGen.Counters.UsedSQLByType[lType.Key] = lType.Value;
      }
      foreach (Item i in aItems.Where(x => FGoals.Any(g => Math.Abs(x.Current.Figures.Get(g) - x.Original.Figures.Get(g)) > 1e-9)))
      {
        WorkloadSQL s = WorkloadStore.Copy(i.SQL);
        s.ImprovedPlanStat = new GoalStat();
        foreach (Goal lGoal in FGoals)
        {
          s.ImprovedPlanStat.Original[lGoal] = i.Original.Figures.Get(lGoal);
          s.ImprovedPlanStat.Improved[lGoal] = i.Current.Figures.Get(lGoal);
        }
        s.ParsedExplainPlan = CostModel.PlanXml(i.Original);
        s.ParsedDBMSXPlan = CostModel.PlanText(i.Original);
        s.ImprovedExplainPlan = CostModel.PlanXml(i.Current);
        s.ImprovedDBMSXPlan = CostModel.PlanText(i.Current);
        s.IndexIDs = aChosen.Where(x => i.Current.Used.Contains(x)).Select(x => x.ID).ToList();
        s.NumIndex = s.IndexIDs.Count;
        s.OriginalSQLStatus = SQLState.Adviced;
        s.ProjectionStats = new ProjectionStats { TimeslotID = "", Total = Projection(new[] { i }, null) };
        lGen.SQLs.Add(s);
        if (s.ImprovedPlanStat.IsBetter(aGoal))
        {
          lGen.Counters.ImprovedSQL++;
          lGen.Counters.ImprovedSQLByType[s.SQLType] = lGen.Counters.GetImprovedSQL(s.SQLType) + 1;
        }
      }
      foreach (IndexDef x in aChosen)
      {
        List<string> lSQLIDs = aItems.Where(i => i.Current.Used.Contains(x)).Select(i => i.SQL.ID).ToList();
        lGen.Indexes.Add(new RecommendedIndex(x.ID)
        {
          Name = x.Name, Schema = x.Owner, Tablespace = x.Tablespace, TableSchema = x.Table.Owner, TableName = x.Table.Name, Columns = x.Columns.ToList(),
          IndexTypeString = x.Bitmap ? "BITMAP" : "NORMAL", SQLIDs = lSQLIDs, NumSQL = lSQLIDs.Count,
          NumOfTotalSQLPercent = Math.Round(lSQLIDs.Count * 100.0 / Math.Max(1, lGen.Counters.UsedSQL), 2)
        });
        lGen.Counters.Index++;
        if (x.Bitmap)
        {
          if (x.Columns.Count > 1) lGen.Counters.IndexCompositeBitmap++; else lGen.Counters.IndexSingleBitmap++;
        }
        else if (x.Columns.Count > 1) lGen.Counters.IndexCompositeBTree++;
        else lGen.Counters.IndexSingleBTree++;
      }
      lGen.Stat = new TimeslotStat<GoalStat> { Total = Stat(aItems, null) };
      List<string> lSlots = aItems.Where(i => i.SQL.NumOfExecution != null).SelectMany(i => i.SQL.NumOfExecution.Timeslots.Keys).Distinct().OrderBy(k => k).ToList();
      foreach (string lSlot in lSlots)
        lGen.Stat.Timeslots[lSlot] = Stat(aItems, lSlot);
      // The whole period (TimeslotID "") and each timeslot.
      lGen.ProjectionStats = new List<ProjectionStats> { new ProjectionStats { TimeslotID = "", Total = Projection(aItems, null) } };
      lGen.ProjectionStats.AddRange(lSlots.Select(lSlot => new ProjectionStats { TimeslotID = lSlot, Total = Projection(aItems, lSlot) }));
      return lGen;
    }

    private static Gen StoredGen(Set aSet, Gen aAsked)
    {
      Gen lGen = aSet.Gens == null || aAsked == null ? null : aSet.Gens[aAsked.ID];
      if (lGen == null)
        throw new EngineError(string.Format("The result {0} does not exist.", aAsked == null ? "" : aAsked.ID));
      return lGen;
    }

    private static Set GenReply(Set aSet, Gen aGen, Action<Gen> aFill)
    {
      Set lReply = aSet.IDCopy();
      Gen lGen = new Gen { ID = aGen.ID };
      aFill(lGen);
      lReply.Gens = new Gens();
      lReply.Gens.Add(lGen);
      return lReply;
    }

    /// <summary>A generation's indexes, its statements in batches, then its projections (marking it reviewed).</summary>
    public static void GenSummary(Request r)
    {
      Set lSet = r.Stored;
      List<string> lDocs = new List<string>();
      lock (lSet)
      {
        Gen lGen = StoredGen(lSet, r.Set.Gens == null ? null : r.Set.Gens.FirstOrDefault());
        if (lGen.DetailsPurged)
          throw new EngineError(string.Format("The details of result {0} are no longer kept.", lGen.ID));
        lDocs.Add(Engine.Doc(GenReply(lSet, lGen, g => g.Indexes = lGen.Indexes)));
        for (int i = 0; i < lGen.SQLs.Count; i += 20)
          lDocs.Add(Engine.Doc(GenReply(lSet, lGen, g =>
          {
            g.SQLs = new WorkloadSQLs();
            foreach (WorkloadSQL s in lGen.SQLs.Skip(i).Take(20))
              g.SQLs.Add(WorkloadStore.ListSQL(s));
          })));
        lGen.LastReviewedTime = DateTime.Now;
        r.Engine.Store.Save(lSet);
        lDocs.Add(Engine.Doc(GenReply(lSet, lGen, g => { g.ProjectionStats = lGen.ProjectionStats; g.LastReviewedTime = lGen.LastReviewedTime; })));
      }
      lDocs.ForEach(r.Send);
    }

    /// <summary>One statement of a generation with its text, both plans and figures.</summary>
    public static void GenSQLDetail(Request r)
    {
      Set lSet = r.Stored;
      string lDoc;
      lock (lSet)
      {
        Gen lAsked = r.Set.Gens == null ? null : r.Set.Gens.FirstOrDefault();
        Gen lGen = StoredGen(lSet, lAsked);
        lDoc = Engine.Doc(GenReply(lSet, lGen, g =>
        {
          g.SQLs = new WorkloadSQLs();
          foreach (WorkloadSQL lSQL in lAsked.SQLs ?? new WorkloadSQLs())
          {
            WorkloadSQL s = lGen.SQLs == null ? null : lGen.SQLs[lSQL.ID];
            if (s == null && lSet.SQLs != null && lSet.SQLs[lSQL.ID] != null)
            {
              // A statement the generation did not change keeps its plan.
              s = WorkloadStore.Copy(lSet.SQLs[lSQL.ID]);
              s.ImprovedExplainPlan = s.ParsedExplainPlan;
              s.ImprovedDBMSXPlan = s.ParsedDBMSXPlan;
            }
            if (s != null)
              g.SQLs.Add(s);
          }
        }));
      }
      r.Send(lDoc);
    }

    public static void Tablespaces(Request r)
    {
      Set lStored = r.Engine.Store.Find(r.Set.ID);
      string lProfile = r.Set.ConnectionProfile ?? (lStored == null ? null : lStored.ConnectionProfile);
      r.Send(SQLWorkloadOracleCommon.WriteTablespaces(Engine.Session(lProfile).GetTablespaces().Select().Select(x => (string)x["TABLESPACE_NAME"])));
    }

    /// <summary>SaveGenUserData keeps each generation's index script choices; LoadGenUserData gives them back.</summary>
    public static void GenUserData(Request r)
    {
      Set lSet = r.Stored;
      Set lReply = lSet.IDCopy();
      lReply.Gens = new Gens();
      lock (lSet)
      {
        foreach (Gen lAsked in r.Set.Gens ?? new Gens())
        {
          Gen lGen = StoredGen(lSet, lAsked);
          if (r.Command == UIACommand.SaveGenUserData)
            lGen.ScriptUserData = lAsked.ScriptUserData;
          lReply.Gens.Add(new Gen { ID = lGen.ID, ScriptUserData = lGen.ScriptUserData });
        }
        if (r.Command == UIACommand.SaveGenUserData)
          r.Engine.Store.Save(lSet);
      }
      r.Send(lReply);
    }
    #endregion
  }
}
