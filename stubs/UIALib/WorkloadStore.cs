// Stands in for the analysis engine: keeps every workload (set) as one XML file, in the program's own set XML, in a
// folder a setting names, so workloads survive a restart; and makes the partial copies the replies carry.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Oracle.UIA;
using Quest.Tuning.Preferences;
using Quest.Tuning.SQLWorkload;
using Set = Quest.Tuning.Oracle.UIA.Set;

namespace UIALib
{
  /// <summary>An error the engine reports to the program as an error document.</summary>
  internal class EngineError : Exception
  {
    public EngineError(string aMessage) : base(aMessage)
    {
    }
  }

  /// <summary>
  /// The workloads: &lt;folder&gt;/&lt;id&gt;.xml each. The folder is the UIALIB_WORKLOAD_DIR environment variable, else the
  /// "WorkloadFolder" item of the "UIALib" settings section, else "Workloads" in the settings folder (the user's
  /// application data). Callers lock a set while they change it.
  /// </summary>
  internal class WorkloadStore
  {
    public const string FolderVariable = "UIALIB_WORKLOAD_DIR";
    private readonly Dictionary<string, Set> FSets = new Dictionary<string, Set>();

    public WorkloadStore()
    {
      Folder = Environment.GetEnvironmentVariable(FolderVariable);
      if (string.IsNullOrEmpty(Folder))
        Folder = TParaBase.GetValue("UIALib", "WorkloadFolder");
      if (string.IsNullOrEmpty(Folder))
        Folder = Path.Combine(TParaBase.SettingsFolder, "Workloads");
      if (!Directory.Exists(Folder))
        return;
      foreach (string lFile in Directory.GetFiles(Folder, "*.xml"))
      {
        Set lSet;
        UIAXML.Read(File.ReadAllText(lFile), out lSet);
        if (lSet != null && !string.IsNullOrEmpty(lSet.ID))
          FSets[lSet.ID] = lSet;
      }
    }

    public string Folder { get; private set; }

    public List<Set> All()
    {
      lock (FSets)
        return FSets.Values.OrderBy(s => s.Info == null ? DateTime.MinValue : s.Info.CreateTime).ToList();
    }

    public Set Find(string aID)
    {
      Set lSet;
      lock (FSets)
        FSets.TryGetValue(aID ?? "", out lSet);
      return lSet;
    }

    public Set Get(string aID)
    {
      Set lSet = Find(aID);
      if (lSet == null)
        throw new EngineError(string.Format("The SQL workload {0} does not exist.", aID));
      return lSet;
    }

    /// <summary>A new workload with the next free number as its id.</summary>
    public Set Create(string aName)
    {
      Set lSet = new Set();
      lock (FSets)
      {
        int lID = 1;
        foreach (string lKey in FSets.Keys)
        {
          int lNumber;
          if (int.TryParse(lKey, out lNumber))
            lID = Math.Max(lID, lNumber + 1);
        }
        lSet.ID = lID.ToString();
        FSets[lSet.ID] = lSet;
      }
      lSet.Name = aName;
      lSet.State = SetState.SetupSource;
      lSet.RunMode = RunMode.Stopped;
      lSet.Info = new SetInfo { CreateTime = DateTime.Now, ModifiedTime = DateTime.Now };
      Save(lSet);
      return lSet;
    }

    /// <summary>Writes the whole set (the caller holds its lock); a deleted set stays deleted.</summary>
    public void Save(Set aSet)
    {
      lock (FSets)
      {
        if (Find(aSet.ID) != aSet)
          return;
      }
      aSet.Datatypes = null;
      Directory.CreateDirectory(Folder);
      string lFile = Path.Combine(Folder, aSet.ID + ".xml");
      File.WriteAllText(lFile + ".tmp", UIAXML.Write(aSet));
      if (File.Exists(lFile))
        File.Delete(lFile);
      File.Move(lFile + ".tmp", lFile);
    }

    public void Delete(string aID)
    {
      lock (FSets)
      {
        if (!FSets.Remove(aID ?? ""))
          return;
      }
      string lFile = Path.Combine(Folder, aID + ".xml");
      if (File.Exists(lFile))
        File.Delete(lFile);
    }

    #region copies for replies
    /// <summary>
    /// The fields every set reply carries; the name only with aName, for the replies the program takes a set's name
    /// from (the program shows any name a reply carries as the name of the set on screen).
    /// </summary>
    public static Set Base(Set aSet, bool aName = false)
    {
      Set lSet = new Set();
      lSet.ID = aSet.ID;
      if (aName)
      {
        lSet.Name = aSet.Name;
        lSet.IsUserDefinedName = aSet.IsUserDefinedName;
      }
      lSet.State = aSet.State;
      lSet.RunMode = aSet.RunMode;
      lSet.ConnectionProfile = aSet.ConnectionProfile;
      lSet.ParsingSchema = aSet.ParsingSchema;
      lSet.SourceConnectionProfile = aSet.SourceConnectionProfile;
      lSet.SourceParsingSchema = aSet.SourceParsingSchema;
      lSet.ErrorMessage = aSet.ErrorMessage;
      lSet.SearchTime = aSet.SearchTime;
      lSet.SearchDuration = aSet.SearchDuration;
      lSet.NumberOfTableToRecommendIndexes = aSet.NumberOfTableToRecommendIndexes;
      lSet.UpdatedPlanSQLID = aSet.UpdatedPlanSQLID;
      lSet.SQLCounters = aSet.SQLCounters;
      lSet.Info = aSet.Info;
      return lSet;
    }

    /// <summary>The set list's entry: base fields, goal, source and date, the best generation's summary.</summary>
    public static Set ListItem(Set aSet)
    {
      Set lSet = Base(aSet, true);
      lSet.Goal = aSet.Goal;
      if (aSet.CollectCriteria != null)
        lSet.CollectCriteria = new Quest.Tuning.Oracle.SQLWorkload.CollectCriteria { Source = aSet.CollectCriteria.Source, Date = aSet.CollectCriteria.Date };
      lSet.Best = aSet.Best == null ? null : GenSummary(aSet.Best, false);
      return lSet;
    }

    /// <summary>A statement as the SQL list shows it: no full text, no plans.</summary>
    public static WorkloadSQL ListSQL(WorkloadSQL aSQL)
    {
      WorkloadSQL lSQL = Copy(aSQL);
      lSQL.SQLText = null;
      lSQL.SQLTextBeforeConversion = null;
      lSQL.ParsedExplainPlan = lSQL.ParsedDBMSXPlan = lSQL.ImprovedExplainPlan = lSQL.ImprovedDBMSXPlan = null;
      return lSQL;
    }

    public static WorkloadSQL Copy(WorkloadSQL aSQL)
    {
      return UIAXML.ReadSQL(UIAXML.ToXml(aSQL));
    }

    /// <summary>A generation without its statements (and without its indexes unless aIndexes).</summary>
    public static Gen GenSummary(Gen aGen, bool aIndexes)
    {
      Gen lGen = new Gen();
      lGen.ID = aGen.ID;
      lGen.Goal = aGen.Goal;
      lGen.ResultTime = aGen.ResultTime;
      lGen.SearchDuration = aGen.SearchDuration;
      lGen.DetailsPurged = aGen.DetailsPurged;
      lGen.LastReviewedTime = aGen.LastReviewedTime;
      lGen.Counters = aGen.Counters;
      lGen.Stat = aGen.Stat;
      lGen.Indexes = aIndexes ? aGen.Indexes : null;
      return lGen;
    }

    /// <summary>Collected, ignored and used statements, the used ones also per type.</summary>
    public static SQLCounters Count(WorkloadSQLs aSQLs)
    {
      SQLCounters lCounters = new SQLCounters();
      foreach (WorkloadSQL lSQL in aSQLs ?? new WorkloadSQLs())
      {
        lCounters.CollectedSQL++;
        if (!IsUsed(lSQL))
        {
          lCounters.IgnoredSQL++;
          continue;
        }
        lCounters.UsedSQL++;
        lCounters.UsedSQLByType[lSQL.SQLType] = lCounters.GetUsedSQL(lSQL.SQLType) + 1;
      }
      return lCounters;
    }

    public static bool IsUsed(WorkloadSQL aSQL)
    {
      return aSQL.UserIgnore == UserIgnore.None && aSQL.SystemIgnore == SystemIgnore.NotToBeIgnored && aSQL.OriginalSQLStatus != SQLState.Invalid;
    }
    #endregion
  }
}
