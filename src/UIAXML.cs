/*
 * Converts the engine's sets to XML and back, for the UI and the engine alike. The public Write
 * and Read pairs cover one set, a list of sets, an ignore request, the UI-ready number and the
 * running-commands status message. All of them go through ToXml(Set) and ReadSet, which hand each
 * part (counters, criteria, options, stop condition, schedule, generations, indexes, SQL) to a
 * matching private writer and reader. Each pair must use the same element and attribute names from
 * C, X or the local Z_ constants, so renaming one side only breaks the round trip. The readonly
 * tables below are the only shared state, and writers and readers index them by position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.SQLWorkload;
using C = Quest.Tuning.Oracle.UIA.UIAXMLConsts;
using X = Quest.Tuning.SQLWorkload.SQLWorkloadXML;

namespace Quest.Tuning.Oracle.UIA
{
  /// <summary>
  /// XML of the sets exchanged with the engine, both ways: the UI writes requests and reads
  /// replies, the engine reads requests and writes replies with the same code. A value is
  /// written only when it carries one (not null, not the unset date or number, not the None
  /// member), and a reader sets only what it finds, so a partial reply leaves the rest unset.
  /// When Datatypes is given, only the parts it names (criteria, goal, options, stop condition,
  /// schedule, user data, best gen, gens, SQL, timeslots) are written.
  /// </summary>
  public static class UIAXML
  {
    /// <summary>
    /// Same value as X.ZeroDateTime, exposed here so callers of this class can compare engine dates
    /// without referring to the workload XML class.
    /// </summary>
    public static readonly DateTime DEFAULT_ENGINE_DATETIME = X.ZeroDateTime;
    /// <summary>"No value" for a duration (UIAUtil.IsValidTimeSpan).</summary>
    public static readonly TimeSpan DEFAULT_TIMESPAN = TimeSpan.MinValue;

    /// <summary>
    /// Names used only by this class next to the shared ones in C; each is part of the format both
    /// sides read, so a change must be made before both ends exchange documents.
    /// </summary>
    private const string Z_Info = "Info";
    private const string Z_NumGen = "NumGen";
    private const string Z_SearchTime = "SearchTime";
    private const string Z_Stage = "Stage";
    private const string Z_ScanCriteria = "ScanCriteria";
    private const string Z_FileName = "FileName";
    private const string Z_FilterIndex = "FilterIndex";
    private const string Z_Column = "Column";
    /// <summary>
    /// Lowercase attribute name; XML names are case sensitive, so "Order" would not be found by
    /// ReadIndex.
    /// </summary>
    private const string Z_Order = "order";
    private const string Z_DropScript = "DropScript";
    private const string Z_NumSQL = "NumSQL";
    /// <summary>
    /// The attribute is spelled out in full ("NumOfTotalSQLPercent"), not the constant's short
    /// name; ToXml(RecommendedIndex) and ReadIndex both go through this constant.
    /// </summary>
    private const string Z_NumSQLPercent = "NumOfTotalSQLPercent";
    /// <summary>
    /// Lowercase like Z_Order; it names the key attribute on each collect-criteria filter element.
    /// </summary>
    private const string Z_Key = "key";
    private const string Z_SQLUsed = "SQLUsed";
    private const string Z_SQLImproved = "SQLImproved";

    /// <summary>
    /// Parallel to FSQLTypeNames: entry i of one matches entry i of the other, so both arrays must
    /// change together and keep the same length.
    /// </summary>
    private static readonly TSQLStatementType[] FSQLTypes = { TSQLStatementType.Select, TSQLStatementType.Insert, TSQLStatementType.Update, TSQLStatementType.Delete, TSQLStatementType.Merge };
    /// <summary>
    /// Used as suffixes for counter attributes (Z_SQLUsed + "Select" gives "SQLUsedSelect") and as
    /// the SQL type text, which ReadSQL parses back into TSQLStatementType, so each must equal its
    /// enum member's name.
    /// </summary>
    private static readonly string[] FSQLTypeNames = { "Select", "Insert", "Update", "Delete", "Merge" };
    /// <summary>
    /// Element names for the six key/value filters of a collect criteria, in the order of the
    /// lKeys/lValues arrays in ToXml and ReadCollectCriteria (0 Instance through 5 PAClientInfo).
    /// </summary>
    private static readonly string[] FPAFilters = { "Instance", "DBUser", "Program", "PAModule", "PAAction", "PAClientInfo" };

    #region documents
    /// <summary>
    /// One &lt;Set&gt; element (the caller adds &lt;Sets&gt;); empty for a null set.
    /// </summary>
    public static string Write(Set aSet)
    {
      // A null set gives the empty string, while a non-null one is written without indentation by
      // Text.
      return aSet == null ? "" : Text(ToXml(aSet));
    }

    /// <summary>
    /// &lt;Sets&gt; with one &lt;Set&gt; per set.
    /// </summary>
    public static string Write(List<Set> aSets)
    {
      // The root is built even for a null list, so the caller always gets "<Sets />"-style text
      // rather than an empty string as from Write(Set).
      XElement lSets = new XElement(C.Sets);
      if (aSets != null)
      {
        // A null entry reaches ToXml(Set), which reads aSet.ID at once and throws
        // NullReferenceException.
        foreach (Set lSet in aSets)
          lSets.Add(ToXml(lSet));
      }
      return Text(lSets);
    }

    /// <summary>
    /// The set with &lt;UserIgnored&gt; (the flag to apply) and its SQL as IDs only.
    /// </summary>
    public static string Write(IgnoreSQLs aIgnore)
    {
      // ToXml writes full SQL (text, plans and so on) when Datatypes allows it; those children are
      // dropped here and replaced below by an ID-only list.
      XElement lSet = ToXml(aIgnore.Set);
      // Removes every SQLs child, so the only SQLs element left is the one added below.
      lSet.Elements(C.XML_SQLs).Remove();
      // Added before the new SQLs element, so the set ends with UserIgnored followed by SQLs.
      X.Child(lSet, C.XML_UserIgnored, UIAString.From(aIgnore.Ignore));
      // When the set has no SQL list, no SQLs element is written and the engine reads Set.SQLs as
      // null.
      if (aIgnore.Set.SQLs != null)
      {
        XElement lSQLs = new XElement(C.XML_SQLs);
        foreach (WorkloadSQL lSQL in aIgnore.Set.SQLs)
          lSQLs.Add(new XElement(C.SQL, new XAttribute(C.Id, lSQL.ID)));
        lSet.Add(lSQLs);
      }
      return Text(lSet);
    }

    /// <summary>
    /// The first &lt;Set&gt; of the document; null when there is none or the text is not XML.
    /// </summary>
    public static void Read(string aXML, out Set aSet)
    {
      aSet = null;
      XElement lRoot = X.Parse(aXML);
      if (lRoot == null)
        return;
      // DescendantsAndSelf finds a bare <Set> root as well as sets nested in <Sets> or deeper; the
      // loop returns on the first match in document order.
      foreach (XElement lSet in lRoot.DescendantsAndSelf(C.Set))
      {
        // Any exception from ReadSet (for example a non-numeric timeslot id) propagates to the
        // caller instead of giving null.
        aSet = ReadSet(lSet);
        return;
      }
    }

    /// <summary>
    /// Every &lt;Set&gt; of the document (an empty list when there is none); null when the text
    /// is not XML.
    /// </summary>
    public static void Read(string aXML, out List<Set> aSets)
    {
      aSets = null;
      XElement lRoot = X.Parse(aXML);
      if (lRoot == null)
        return;
      // Created only after a successful parse, so null means unreadable text and an empty list
      // means readable text with no Set.
      aSets = new List<Set>();
      foreach (XElement lSet in lRoot.DescendantsAndSelf(C.Set))
        aSets.Add(ReadSet(lSet));
    }

    /// <summary>
    /// The engine's side of Write(IgnoreSQLs); null when the document holds no set.
    /// </summary>
    public static void Read(string aXML, out IgnoreSQLs aIgnore)
    {
      aIgnore = null;
      Set lSet;
      // Reuses the single-set reader for everything but the flag, since ReadSet does not look at
      // UserIgnored.
      Read(aXML, out lSet);
      if (lSet == null)
        return;
      aIgnore = new IgnoreSQLs();
      aIgnore.Set = lSet;
      // The text is parsed a second time to reach the raw element; First() cannot throw here
      // because the Read above already found a Set in the same text, and it picks the same first
      // match.
      XElement lElem = X.Parse(aXML).DescendantsAndSelf(C.Set).First();
      aIgnore.Ignore = UIAString.ToIgnore(X.GetStr(lElem, C.XML_UserIgnored));
    }

    public static void ReadValues(string aXML, out CriteriaValueList aList)
    {
      // Delegates to the shared Oracle workload key/value reader; nothing here is specific to this
      // class.
      SQLWorkloadOracleCommon.ReadKeyValues(aXML, out aList);
    }

    public static string WriteUIReady(int aResult)
    {
      // Written as a lone <Value> element holding the number, which ReadUIReady reads back.
      return Text(new XElement(C.Value, aResult));
    }

    /// <summary>
    /// The number in the first &lt;Value&gt; (or the root's text); -1 when there is none.
    /// </summary>
    public static void ReadUIReady(string aXML, out int aResult)
    {
      aResult = -1;
      XElement lRoot = X.Parse(aXML);
      if (lRoot == null)
        return;
      // Takes the root when it is <Value>, else the first nested <Value>, else the root's own
      // text: "<R>5</R>" gives 5, "<Value> 3 </Value>" gives 3 after Trim, and
      // "<R><Value>x</Value></R>" leaves -1.
      XElement lValue = lRoot.Name == C.Value ? lRoot : lRoot.Descendants(C.Value).FirstOrDefault();
      int lResult;
      if (int.TryParse((lValue ?? lRoot).Value.Trim(), out lResult))
        aResult = lResult;
    }

    /// <summary>
    /// The unsolicited message listing the commands the engine still runs:
    /// &lt;Status status="PreSQLSelection"&gt;&lt;Commands&gt;&lt;Command Name id&gt;&lt;XML&gt;the
    /// command document&lt;/XML&gt;&lt;/Command&gt;..&lt;/Commands&gt;&lt;/Status&gt;.
    /// </summary>
    public static string WriteRunningCommands(List<string> aSetIDs, List<UIACommand> aCmdCodes, List<string> aCommands)
    {
      // The three lists are read in step by index, with aCmdCodes setting the count; shorter
      // aSetIDs or aCommands make the indexer throw ArgumentOutOfRangeException.
      XElement lCommands = new XElement(C.XML_Commands);
      for (int i = 0; i < aCmdCodes.Count; i++)
        lCommands.Add(new XElement(C.Command, new XAttribute(C.Name, UIAString.From(aCmdCodes[i])), new XAttribute(C.Id, aSetIDs[i] ?? ""),
          new XElement(C.XML_XML, aCommands[i] ?? "")));
      // The status attribute is always PreSQLSelection whatever commands are listed.
      return Text(new XElement(C.Status2, new XAttribute(C.Status1, UIAStatus.PreSQLSelection.ToString()), lCommands));
    }

    /// <summary>
    /// The status id of an unsolicited message (a UIAStatus name or number); -1 when there is
    /// none.
    /// </summary>
    public static void ReadStatusId(string aXML, out int aStatus)
    {
      aStatus = -1;
      XElement lRoot = X.Parse(aXML);
      XElement lStatus = lRoot == null ? null : lRoot.DescendantsAndSelf(C.Status2).FirstOrDefault();
      UIAStatus lValue;
      // Enum.TryParse accepts a member name or a numeric string, and a number with no matching
      // member still parses: "42" gives 42.
      if (lStatus != null && Enum.TryParse(X.GetStr(lStatus, C.Status1), out lValue))
        aStatus = (int)lValue;
    }

    /// <summary>
    /// Per running command: its set id, command, command document and the id of the set the
    /// document carries (the set id again when it carries none). Empty lists when there is none.
    /// </summary>
    public static void ReadRunningCommands(string aXML, out List<string> aSetIDs, out List<UIACommand> aCmdCodes, out List<string> aCommands, out List<string> aUniqueIDs)
    {
      // All four lists are created up front so callers always get non-null lists, empty when the
      // text cannot be parsed.
      aSetIDs = new List<string>();
      aCmdCodes = new List<UIACommand>();
      aCommands = new List<string>();
      aUniqueIDs = new List<string>();
      XElement lRoot = X.Parse(aXML);
      if (lRoot == null)
        return;
      // Commands elements anywhere in the document are gathered, and their commands are appended
      // in document order.
      foreach (XElement lCommands in lRoot.DescendantsAndSelf(C.XML_Commands))
      {
        foreach (XElement lCommand in lCommands.Elements(C.Command))
        {
          // A missing <XML> becomes the empty string, so aCommands never holds null.
          string lXML = X.GetStr(lCommand, C.XML_XML) ?? "";
          Set lSet;
          // Each command document is itself parsed as a set only to learn the id of the set it
          // carries.
          Read(lXML, out lSet);
          aSetIDs.Add(X.GetStr(lCommand, C.Id));
          aCmdCodes.Add(UIAString.ToUIACommand(X.GetStr(lCommand, C.Name)));
          aCommands.Add(lXML);
          // Falls back to the command's own id attribute when the document holds no set or the set
          // has no id, keeping the four lists the same length.
          aUniqueIDs.Add(lSet != null && lSet.ID != null ? lSet.ID : X.GetStr(lCommand, C.Id));
        }
      }
    }
    #endregion

    #region set
    public static XElement ToXml(Set aSet)
    {
      // Children are written in a fixed order, but ReadSet looks each one up by name, so the order
      // is not needed for reading.
      XElement e = new XElement(C.Set);
      X.Attr(e, C.Id, aSet.ID);
      X.Child(e, C.Name, aSet.Name);
      // Written only when true; absent means false when read back.
      if (aSet.IsUserDefinedName)
        X.Child(e, C.XML_IsUserDefinedName, true);
      X.Child(e, C.ConnectionProfile, aSet.ConnectionProfile);
      X.Child(e, C.Schema, aSet.ParsingSchema);
      X.Child(e, C.XML_SourceConnectionProfile, aSet.SourceConnectionProfile);
      X.Child(e, C.XML_SourceSchema, aSet.SourceParsingSchema);
      // SetState.None is not written; ReadSet then leaves State at the new Set's initial value
      // because it checks for the element first.
      if (aSet.State != SetState.None)
        X.Child(e, C.Status2, aSet.State.ToString());
      if (aSet.RunMode != RunMode.None)
        X.Child(e, C.XML_RunMode, aSet.RunMode.ToString());
      X.Child(e, C.ErrorMessage, aSet.ErrorMessage);
      // Zero is not written; ReadSet passes the fresh Set's own value as the default, so a missing
      // element keeps it.
      if (aSet.NumberOfTableToRecommendIndexes != 0)
        X.Child(e, C.XML_NumTableToRecIdx, aSet.NumberOfTableToRecommendIndexes);
      // Compared with TOracleCommon.DEFAULT_NUMBER, and read back with the new Set's current value
      // as the default.
      if (aSet.UpdatedPlanSQLID != TOracleCommon.DEFAULT_NUMBER)
        X.Child(e, C.XML_SCPlanResumeAt, aSet.UpdatedPlanSQLID);
      X.Child(e, C.XML_ScheduleUsername, aSet.ScheduleUsername);
      X.Child(e, C.XML_SchedulePassword, aSet.SchedulePassword);
      // The list itself is sent so the reader sees which parts the sender asked for; everything up
      // to and including ScanCriteria is written whatever it holds.
      if (aSet.Datatypes != null)
      {
        XElement lTypes = new XElement(C.XML_Datatypes);
        foreach (Datatype lType in aSet.Datatypes)
          lTypes.Add(new XElement(C.Datatype, lType.ToString()));
        e.Add(lTypes);
      }
      if (aSet.Progress != null)
      {
        XElement lProgress = new XElement(C.XML_Progress);
        // Percent goes into the attribute named by C.Value, and ReadSet reads it from there with 0
        // as the default.
        X.Attr(lProgress, C.Type, aSet.Progress.Type);
        X.Attr(lProgress, Z_Stage, aSet.Progress.Stage);
        X.Attr(lProgress, C.Value, aSet.Progress.Percent);
        e.Add(lProgress);
      }
      if (aSet.Info != null)
      {
        XElement lInfo = new XElement(Z_Info);
        X.Attr(lInfo, C.XML_CreateTime, X.DateOrNull(aSet.Info.CreateTime));
        X.Attr(lInfo, C.XML_LastModified, X.DateOrNull(aSet.Info.ModifiedTime));
        X.Attr(lInfo, C.XML_RecentSorting, X.DateOrNull(aSet.Info.RecentSorting));
        X.Attr(lInfo, Z_NumGen, aSet.Info.NumGen);
        e.Add(lInfo);
      }
      if (aSet.SearchTime != null)
      {
        XElement lTime = new XElement(Z_SearchTime);
        X.Attr(lTime, C.XML_LastStartTime, X.DateOrNull(aSet.SearchTime.LastStart));
        X.Attr(lTime, C.XML_LastEndTime, X.DateOrNull(aSet.SearchTime.LastStop));
        X.Attr(lTime, C.XML_CurrentStartTime, X.DateOrNull(aSet.SearchTime.CurrentStart));
        X.Attr(lTime, C.XML_CurrentEndTime, X.DateOrNull(aSet.SearchTime.CurrentStop));
        X.Attr(lTime, C.XML_NextStartTime, X.DateOrNull(aSet.SearchTime.NextStart));
        e.Add(lTime);
      }
      if (aSet.SearchDuration != null)
      {
        XElement lDuration = new XElement(C.XML_SearchTimeCounters);
        X.Attr(lDuration, C.XML_SearchTotal, aSet.SearchDuration.Total);
        X.Attr(lDuration, C.XML_SinceLastImprove, aSet.SearchDuration.SinceLastImprove);
        X.Attr(lDuration, C.XML_InitializeTime, aSet.SearchDuration.InitializeTime);
        X.Attr(lDuration, C.XML_GAStarted, aSet.SearchDuration.GAStarted);
        e.Add(lDuration);
      }
      if (aSet.SQLCounters != null)
        e.Add(ToXml(C.XML_SQLCounters, aSet.SQLCounters));
      if (aSet.ScanCriteria != null)
        e.Add(ToXml(aSet.ScanCriteria));
      // Every part from here on is gated by Wanted as well as by being set.
      if (aSet.CollectCriteria != null && Wanted(aSet, Datatype.CollectCriteria))
        e.Add(ToXml(aSet.CollectCriteria));
      // Goal.Unknown is not written; ReadSet only sets Goal when the element exists.
      if (aSet.Goal != Goal.Unknown && Wanted(aSet, Datatype.Goal))
        X.Child(e, C.XML_Goal, UIAString.From(aSet.Goal));
      if (aSet.AdvancedOption != null && Wanted(aSet, Datatype.AdvancedOption))
        e.Add(ToXml(aSet.AdvancedOption));
      if (aSet.StopCondition != null && Wanted(aSet, Datatype.StopCondition))
        e.Add(ToXml(aSet.StopCondition));
      if (aSet.Schedule != null && Wanted(aSet, Datatype.Schedule))
        e.Add(ToXml(aSet.Schedule));
      if (aSet.UIPersist != null && Wanted(aSet, Datatype.UserData))
        e.Add(ToXml(aSet.UIPersist));
      // The best generation uses the same writer as the Gens list, only under a different element
      // name.
      if (aSet.Best != null && Wanted(aSet, Datatype.BestGen))
        e.Add(ToXml(C.XML_BestGen, aSet.Best));
      if (aSet.Gens != null && Wanted(aSet, Datatype.Gens))
      {
        XElement lGens = new XElement(C.XML_Gens);
        foreach (Gen lGen in aSet.Gens)
          lGens.Add(ToXml(C.XML_Gen, lGen));
        e.Add(lGens);
      }
      if (aSet.SQLs != null && Wanted(aSet, Datatype.SQLs))
        e.Add(ToXml(aSet.SQLs));
      // Both the container and its dictionary must be non-null for anything to be written.
      if (aSet.TimeslotedSQLIDs != null && aSet.TimeslotedSQLIDs.DictTimeslot != null && Wanted(aSet, Datatype.TimeslotRefSQL))
      {
        XElement lSlots = new XElement(C.XML_TimeslotRefSQL);
        foreach (KeyValuePair<string, List<int>> lSlot in aSet.TimeslotedSQLIDs.DictTimeslot)
          lSlots.Add(new XElement(C.Value, new XAttribute(C.Id, lSlot.Key), string.Join(",", lSlot.Value)));
        e.Add(lSlots);
      }
      return e;
    }

    public static Set ReadSet(XElement e)
    {
      Set lSet = new Set();
      // Plain fields are read every time; the nested parts below stay null unless their element is
      // present.
      lSet.ID = X.GetStr(e, C.Id);
      lSet.Name = X.GetStr(e, C.Name);
      lSet.IsUserDefinedName = X.GetBool(e, C.XML_IsUserDefinedName);
      lSet.ConnectionProfile = X.GetStr(e, C.ConnectionProfile);
      lSet.ParsingSchema = X.GetStr(e, C.Schema);
      lSet.SourceConnectionProfile = X.GetStr(e, C.XML_SourceConnectionProfile);
      lSet.SourceParsingSchema = X.GetStr(e, C.XML_SourceSchema);
      if (X.Has(e, C.Status2))
        lSet.State = UIAString.ToState(X.GetStr(e, C.Status2));
      if (X.Has(e, C.XML_RunMode))
        lSet.RunMode = UIAString.ToRunMode(X.GetStr(e, C.XML_RunMode));
      lSet.ErrorMessage = X.GetStr(e, C.ErrorMessage);
      // Passing the property's current value as the default keeps the Set's initial value when the
      // element is missing.
      lSet.NumberOfTableToRecommendIndexes = X.GetInt(e, C.XML_NumTableToRecIdx, lSet.NumberOfTableToRecommendIndexes);
      lSet.UpdatedPlanSQLID = X.GetInt(e, C.XML_SCPlanResumeAt, lSet.UpdatedPlanSQLID);
      lSet.ScheduleUsername = X.GetStr(e, C.XML_ScheduleUsername);
      lSet.SchedulePassword = X.GetStr(e, C.XML_SchedulePassword);
      XElement p = e.Element(C.XML_Datatypes);
      if (p != null)
      {
        lSet.Datatypes = new List<Datatype>();
        foreach (XElement lType in p.Elements(C.Datatype))
          lSet.Datatypes.Add(X.GetEnum(lType, ".", Datatype.None));
      }
      p = e.Element(C.XML_Progress);
      if (p != null)
      {
        lSet.Progress = new Progress();
        lSet.Progress.Type = X.GetStr(p, C.Type);
        lSet.Progress.Stage = X.GetStr(p, Z_Stage);
        lSet.Progress.Percent = X.GetInt(p, C.Value, 0);
      }
      p = e.Element(Z_Info);
      if (p != null)
      {
        lSet.Info = new SetInfo();
        lSet.Info.CreateTime = X.GetDate(p, C.XML_CreateTime);
        lSet.Info.ModifiedTime = X.GetDate(p, C.XML_LastModified);
        lSet.Info.RecentSorting = X.GetDate(p, C.XML_RecentSorting);
        lSet.Info.NumGen = X.GetInt(p, Z_NumGen, 0);
      }
      p = e.Element(Z_SearchTime);
      if (p != null)
      {
        lSet.SearchTime = new SearchTime();
        lSet.SearchTime.LastStart = X.GetDate(p, C.XML_LastStartTime);
        lSet.SearchTime.LastStop = X.GetDate(p, C.XML_LastEndTime);
        lSet.SearchTime.CurrentStart = X.GetDate(p, C.XML_CurrentStartTime);
        lSet.SearchTime.CurrentStop = X.GetDate(p, C.XML_CurrentEndTime);
        lSet.SearchTime.NextStart = X.GetDate(p, C.XML_NextStartTime);
      }
      p = e.Element(C.XML_SearchTimeCounters);
      if (p != null)
      {
        lSet.SearchDuration = new SearchDuration();
        lSet.SearchDuration.Total = X.GetSpan(p, C.XML_SearchTotal);
        lSet.SearchDuration.SinceLastImprove = X.GetSpan(p, C.XML_SinceLastImprove);
        lSet.SearchDuration.InitializeTime = X.GetSpan(p, C.XML_InitializeTime);
        lSet.SearchDuration.GAStarted = X.GetBool(p, C.XML_GAStarted);
      }
      p = e.Element(C.XML_SQLCounters);
      // Always read into a plain SQLCounters; only Gen counters use GenCounters.
      if (p != null)
        lSet.SQLCounters = ReadCounters(p, new SQLCounters());
      p = e.Element(Z_ScanCriteria);
      if (p != null)
        lSet.ScanCriteria = ReadScanCriteria(p);
      p = e.Element(C.XML_CollectCriteria);
      if (p != null)
        lSet.CollectCriteria = ReadCollectCriteria(p);
      if (X.Has(e, C.XML_Goal))
        lSet.Goal = X.GetEnum(e, C.XML_Goal, Goal.Unknown);
      p = e.Element(C.XML_AdvancedOption);
      if (p != null)
        lSet.AdvancedOption = ReadAdvancedOption(p);
      // Stop conditions travel as ExitDef and schedules as ScheduleDef, the names their writers
      // use.
      p = e.Element(C.XML_ExitDef);
      if (p != null)
        lSet.StopCondition = ReadStopCondition(p);
      p = e.Element(C.XML_ScheduleDef);
      if (p != null)
        lSet.Schedule = ReadSchedule(p);
      // Only direct children are searched, so the per-generation UserData inside a Gen element is
      // not mistaken for the set's.
      p = e.Element(C.XML_UserData);
      if (p != null)
        lSet.UIPersist = ReadUIPersist(p);
      p = e.Element(C.XML_BestGen);
      if (p != null)
        lSet.Best = ReadGen(p);
      p = e.Element(C.XML_Gens);
      if (p != null)
      {
        lSet.Gens = new Gens();
        // Only direct <Gen> children are read, in document order.
        foreach (XElement lGen in p.Elements(C.XML_Gen))
          lSet.Gens.Add(ReadGen(lGen));
      }
      p = e.Element(C.XML_SQLs);
      if (p != null)
        lSet.SQLs = ReadSQLs(p);
      p = e.Element(C.XML_TimeslotRefSQL);
      if (p != null)
      {
        // The element's presence alone creates the container and dictionary, even when it lists no
        // timeslots.
        lSet.TimeslotedSQLIDs = new TimeslotedRefIDs();
        lSet.TimeslotedSQLIDs.DictTimeslot = new Dictionary<string, List<int>>();
        foreach (XElement lSlot in p.Elements(C.Value))
        {
          List<int> lIDs = new List<int>();
          // RemoveEmptyEntries turns empty text into an empty list and ignores stray commas
          // ("3,,7" gives [3, 7]), while any non-numeric entry makes int.Parse throw
          // FormatException and fails the whole read.
          foreach (string lID in lSlot.Value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            lIDs.Add(int.Parse(lID.Trim()));
          // The indexer lets a later timeslot with the same id replace an earlier one instead of
          // throwing.
          lSet.TimeslotedSQLIDs.DictTimeslot[X.GetStr(lSlot, C.Id)] = lIDs;
        }
      }
      return lSet;
    }

    /// <summary>
    /// A null Datatypes list means every part is wanted, while an empty list means none of the
    /// gated parts are: with [Goal] only Goal and the ungated header parts are written.
    /// </summary>
    private static bool Wanted(Set aSet, Datatype aType)
    {
      return aSet.Datatypes == null || aSet.Datatypes.Contains(aType);
    }
    #endregion

    #region set parts
    /// <summary>
    /// Writes the shared counters and, for a GenCounters, the improved and index counters, one
    /// attribute per SQL type built from the parallel arrays.
    /// </summary>
    private static XElement ToXml(string aName, SQLCounters aCounters)
    {
      XElement e = new XElement(aName);
      X.Attr(e, C.XML_SQLUsedAll, aCounters.UsedSQL);
      X.Attr(e, "SQLCollected", aCounters.CollectedSQL);
      X.Attr(e, "SQLIgnored", aCounters.IgnoredSQL);
      // Loop over the parallel type tables; for Insert the attribute is "SQLUsedInsert", holding
      // GetUsedSQL(Insert).
      for (int i = 0; i < FSQLTypes.Length; i++)
        X.Attr(e, Z_SQLUsed + FSQLTypeNames[i], aCounters.GetUsedSQL(FSQLTypes[i]));
      // GenCounters is handled through a type test, so one writer serves both the set's counters
      // and each generation's.
      GenCounters lGen = aCounters as GenCounters;
      if (lGen != null)
      {
        X.Attr(e, C.XML_SQLImprovedAll, lGen.ImprovedSQL);
        for (int i = 0; i < FSQLTypes.Length; i++)
          X.Attr(e, Z_SQLImproved + FSQLTypeNames[i], lGen.GetImprovedSQL(FSQLTypes[i]));
        X.Attr(e, C.XML_IndexAll, lGen.Index);
        X.Attr(e, C.XML_IndexSingleBTree, lGen.IndexSingleBTree);
        X.Attr(e, C.XML_IndexCompositeBTree, lGen.IndexCompositeBTree);
        X.Attr(e, C.XML_IndexSingleBitmap, lGen.IndexSingleBitmap);
        X.Attr(e, C.XML_IndexCompositeBitmap, lGen.IndexCompositeBitmap);
      }
      return e;
    }

    /// <summary>
    /// Generic so the caller gets back the concrete type it passed in (GenCounters for a Gen)
    /// without a cast; missing attributes read as 0.
    /// </summary>
    private static T ReadCounters<T>(XElement e, T aCounters) where T : SQLCounters
    {
      aCounters.UsedSQL = X.GetInt(e, C.XML_SQLUsedAll, 0);
      aCounters.CollectedSQL = X.GetInt(e, "SQLCollected", 0);
      aCounters.IgnoredSQL = X.GetInt(e, "SQLIgnored", 0);
      for (int i = 0; i < FSQLTypes.Length; i++)
        aCounters.UsedSQLByType[FSQLTypes[i]] = X.GetInt(e, Z_SQLUsed + FSQLTypeNames[i], 0);
      GenCounters lGen = aCounters as GenCounters;
      if (lGen != null)
      {
        lGen.ImprovedSQL = X.GetInt(e, C.XML_SQLImprovedAll, 0);
        for (int i = 0; i < FSQLTypes.Length; i++)
          lGen.ImprovedSQLByType[FSQLTypes[i]] = X.GetInt(e, Z_SQLImproved + FSQLTypeNames[i], 0);
        lGen.Index = X.GetInt(e, C.XML_IndexAll, 0);
        lGen.IndexSingleBTree = X.GetInt(e, C.XML_IndexSingleBTree, 0);
        lGen.IndexCompositeBTree = X.GetInt(e, C.XML_IndexCompositeBTree, 0);
        lGen.IndexSingleBitmap = X.GetInt(e, C.XML_IndexSingleBitmap, 0);
        lGen.IndexCompositeBitmap = X.GetInt(e, C.XML_IndexCompositeBitmap, 0);
      }
      return aCounters;
    }

    private static XElement ToXml(ScanCriteria aCriteria)
    {
      XElement e = new XElement(Z_ScanCriteria);
      // The type is always written as its enum name, while a FilterIndex of 0 is left out and read
      // back as 0.
      X.Attr(e, C.Type, aCriteria.Type.ToString());
      X.Attr(e, Z_FileName, aCriteria.FileName);
      if (aCriteria.FilterIndex != 0)
        X.Attr(e, Z_FilterIndex, aCriteria.FilterIndex);
      X.Attr(e, "DBObjType", aCriteria.DBObjType);
      X.Attr(e, "DBObjSchema", aCriteria.DBObjSchema);
      X.Attr(e, "DBObjName", aCriteria.DBObjName);
      if (aCriteria.Options != null)
        e.Add(SQLWorkloadOracleCommon.ToXml(aCriteria.Options));
      return e;
    }

    private static ScanCriteria ReadScanCriteria(XElement e)
    {
      ScanCriteria lCriteria = new ScanCriteria();
      // A missing or unreadable type falls back to ScanType.Clipboard, the default given to
      // X.GetEnum.
      lCriteria.Type = X.GetEnum(e, C.Type, ScanType.Clipboard);
      lCriteria.FileName = X.GetStr(e, Z_FileName);
      lCriteria.FilterIndex = X.GetInt(e, Z_FilterIndex, 0);
      lCriteria.DBObjType = X.GetStr(e, "DBObjType");
      lCriteria.DBObjSchema = X.GetStr(e, "DBObjSchema");
      lCriteria.DBObjName = X.GetStr(e, "DBObjName");
      // The Options child is passed as is, null when absent, leaving that case to the shared
      // reader.
      lCriteria.Options = SQLWorkloadOracleCommon.ReadScanOptions(e.Element(C.Options));
      return lCriteria;
    }

    private static XElement ToXml(Oracle.SQLWorkload.CollectCriteria aCriteria)
    {
      XElement e = new XElement(C.XML_CollectCriteria);
      if (aCriteria.Source != CollectSource.None)
        X.Attr(e, "Source", aCriteria.Source.ToString());
      X.Attr(e, "Date", X.DateOrNull(aCriteria.Date));
      X.Attr(e, C.Schema, aCriteria.SQLSchema);
      X.Attr(e, "Module", aCriteria.Module);
      X.Attr(e, "Action", aCriteria.Action);
      if (aCriteria.AWRTopNSQL != 0)
        X.Attr(e, "AWRTopNSQL", aCriteria.AWRTopNSQL);
      if (aCriteria.AWRRetention != 0)
        X.Attr(e, "AWRRetention", aCriteria.AWRRetention);
      // Index-aligned with FPAFilters, so entry i of lKeys and lValues belongs to the element
      // named FPAFilters[i]; ReadCollectCriteria unpacks them in the same order.
      string[] lKeys = { aCriteria.InstanceKey, aCriteria.DBUserKey, aCriteria.ProgramKey, aCriteria.PAModuleKey, aCriteria.PAActionKey, aCriteria.PAClientInfoKey };
      string[] lValues = { aCriteria.InstanceValue, aCriteria.DBUserValue, aCriteria.ProgramValue, aCriteria.PAModuleValue, aCriteria.PAActionValue, aCriteria.PAClientInfoValue };
      for (int i = 0; i < FPAFilters.Length; i++)
      {
        // A filter is written when either its key or its value is set; with both null no element
        // appears and the reader leaves both null.
        if (lKeys[i] != null || lValues[i] != null)
        {
          XElement lFilter = new XElement(FPAFilters[i], lValues[i]);
          X.Attr(lFilter, Z_Key, lKeys[i]);
          // Marks a null value so it is not read back as the empty string: key "k" with a null
          // value gives key="k" null="true" and reads back as null, while an empty value has no
          // flag and reads back as "".
          if (lValues[i] == null)
            X.Attr(lFilter, "null", true);
          e.Add(lFilter);
        }
      }
      if (aCriteria.SnapIDs != null)
        e.Add(X.ToXml("SnapIDs", aCriteria.SnapIDs));
      if (aCriteria.SnapIDsTotal != null)
        e.Add(X.ToXml("SnapIDsTotal", aCriteria.SnapIDsTotal));
      if (aCriteria.AWRSQLSummary != null)
        e.Add(X.ToXml("AWRSQLSummary", aCriteria.AWRSQLSummary));
      if (aCriteria.SQLAreaStats != null)
      {
        // The stats are written like a snapshot list, plus an SGAValue attribute the reader
        // restores with SGAValue.Schema as its fallback.
        XElement lStats = X.ToXml("SQLAreaStats", aCriteria.SQLAreaStats);
        X.Attr(lStats, "SGAValue", aCriteria.SQLAreaStats.SGAValue.ToString());
        e.Add(lStats);
      }
      if (aCriteria.ScanOptions != null)
        e.Add(SQLWorkloadOracleCommon.ToXml(aCriteria.ScanOptions));
      if (aCriteria.ScannedSQLs != null)
        e.Add(SQLWorkloadOracleCommon.ToXml(aCriteria.ScannedSQLs));
      return e;
    }

    private static Oracle.SQLWorkload.CollectCriteria ReadCollectCriteria(XElement e)
    {
      Oracle.SQLWorkload.CollectCriteria c = new Oracle.SQLWorkload.CollectCriteria();
      c.Source = X.GetEnum(e, "Source", CollectSource.None);
      c.Date = X.GetDate(e, "Date");
      c.SQLSchema = X.GetStr(e, C.Schema);
      c.Module = X.GetStr(e, "Module");
      c.Action = X.GetStr(e, "Action");
      c.AWRTopNSQL = X.GetInt(e, "AWRTopNSQL", 0);
      c.AWRRetention = X.GetInt(e, "AWRRetention", 0);
      string[] lKeys = new string[FPAFilters.Length];
      string[] lValues = new string[FPAFilters.Length];
      for (int i = 0; i < FPAFilters.Length; i++)
      {
        // A missing filter element leaves both its key and value null.
        XElement lFilter = e.Element(FPAFilters[i]);
        if (lFilter != null)
        {
          lKeys[i] = X.GetStr(lFilter, Z_Key);
          lValues[i] = X.GetBool(lFilter, "null") ? null : lFilter.Value;
        }
      }
      // The fixed indices 0 to 5 follow the order of FPAFilters.
      c.InstanceKey = lKeys[0]; c.InstanceValue = lValues[0];
      c.DBUserKey = lKeys[1]; c.DBUserValue = lValues[1];
      c.ProgramKey = lKeys[2]; c.ProgramValue = lValues[2];
      c.PAModuleKey = lKeys[3]; c.PAModuleValue = lValues[3];
      c.PAActionKey = lKeys[4]; c.PAActionValue = lValues[4];
      c.PAClientInfoKey = lKeys[5]; c.PAClientInfoValue = lValues[5];
      // Each snapshot child is passed as is, null when absent, leaving that case to
      // X.ReadSnapshots.
      c.SnapIDs = X.ReadSnapshots(e.Element("SnapIDs"));
      c.SnapIDsTotal = X.ReadSnapshots(e.Element("SnapIDsTotal"));
      c.AWRSQLSummary = X.ReadSnapshots(e.Element("AWRSQLSummary"));
      XElement lStats = e.Element("SQLAreaStats");
      if (lStats != null)
      {
        c.SQLAreaStats = new SQLAreaStats();
        // The snapshot items are read from the same element that carries the SGAValue attribute.
        c.SQLAreaStats.AddRange(X.ReadSnapshots(lStats));
        c.SQLAreaStats.SGAValue = X.GetEnum(lStats, "SGAValue", SGAValue.Schema);
      }
      c.ScanOptions = SQLWorkloadOracleCommon.ReadScanOptions(e.Element(C.Options));
      XElement lScanned = e.Element(C.XML_ScannedSQLs);
      if (lScanned != null)
        c.ScannedSQLs = SQLWorkloadOracleCommon.ReadScannedSQLs(lScanned, false);
      return c;
    }

    private static XElement ToXml(AdvancedOption aOption)
    {
      XElement e = new XElement(C.XML_AdvancedOption);
      // Every option is written regardless of value; the reader uses DEFAULT_NUMBER for the two
      // maxima and 0 for the degree when an attribute is missing.
      X.Attr(e, C.XML_MaxLenCompositeIndex, aOption.MaxLenCompositeIndex);
      X.Attr(e, C.XML_MaxNumIndex, aOption.MaxNumIndex);
      X.Attr(e, C.XML_DWDegreePct, aOption.DWDegreePercent);
      X.Attr(e, C.XML_AllowDrop, aOption.AllowDropIndex);
      X.Attr(e, C.XML_DMLOverhead, aOption.IncludeDML);
      X.Attr(e, C.XML_FunctionalIndex, aOption.FunctionalIndex);
      X.Attr(e, C.XML_BitmapProbabilityMethod, UIAString.From(aOption.BitmapProbabilityType));
      return e;
    }

    private static AdvancedOption ReadAdvancedOption(XElement e)
    {
      AdvancedOption lOption = new AdvancedOption();
      lOption.MaxLenCompositeIndex = X.GetInt(e, C.XML_MaxLenCompositeIndex, TOracleCommon.DEFAULT_NUMBER);
      lOption.MaxNumIndex = X.GetInt(e, C.XML_MaxNumIndex, TOracleCommon.DEFAULT_NUMBER);
      lOption.DWDegreePercent = X.GetInt(e, C.XML_DWDegreePct, 0);
      lOption.AllowDropIndex = X.GetBool(e, C.XML_AllowDrop);
      lOption.IncludeDML = X.GetBool(e, C.XML_DMLOverhead);
      lOption.FunctionalIndex = X.GetBool(e, C.XML_FunctionalIndex);
      // The method name goes through UIAString in both directions, so the text form is whatever
      // UIAString.From produces.
      lOption.BitmapProbabilityType = UIAString.ToBitmapProbabilityType(X.GetStr(e, C.XML_BitmapProbabilityMethod));
      return lOption;
    }

    /// <summary>
    /// &lt;ExitDef enable&gt; with PercentGoal, ProcessDuration and StagnantDuration, each with its
    /// own enable flag.
    /// </summary>
    private static XElement ToXml(StopCondition aStop)
    {
      XElement e = new XElement(C.XML_ExitDef, new XAttribute(C.XML_Enable, X.ToText(aStop.Enable)));
      // Each limit is the element's text and its own enable flag is an attribute of that element,
      // apart from the overall Enable on ExitDef.
      e.Add(new XElement(C.XML_PercentGoal, new XAttribute(C.XML_Enable, X.ToText(aStop.EnablePercentGoal)), aStop.PercentGoal));
      e.Add(new XElement(C.XML_ProcessDuration, new XAttribute(C.XML_Enable, X.ToText(aStop.EnableProcessDuration)), X.ToText(aStop.ProcessDuration)));
      e.Add(new XElement(C.XML_StagnantDuration, new XAttribute(C.XML_Enable, X.ToText(aStop.EnableStagnantDuration)), X.ToText(aStop.StagnantDuration)));
      return e;
    }

    private static StopCondition ReadStopCondition(XElement e)
    {
      StopCondition lStop = new StopCondition();
      // Each limit below is read only when its element exists, so a missing one keeps the new
      // StopCondition's initial values.
      lStop.Enable = X.GetBool(e, C.XML_Enable);
      XElement p = e.Element(C.XML_PercentGoal);
      if (p != null)
      {
        lStop.EnablePercentGoal = X.GetBool(p, C.XML_Enable);
        // The value is read through the parent by the child's name, while the enable flag is read
        // from the child itself.
        lStop.PercentGoal = X.GetInt(e, C.XML_PercentGoal, 0);
      }
      p = e.Element(C.XML_ProcessDuration);
      if (p != null)
      {
        lStop.EnableProcessDuration = X.GetBool(p, C.XML_Enable);
        lStop.ProcessDuration = X.GetSpan(e, C.XML_ProcessDuration);
      }
      p = e.Element(C.XML_StagnantDuration);
      if (p != null)
      {
        lStop.EnableStagnantDuration = X.GetBool(p, C.XML_Enable);
        lStop.StagnantDuration = X.GetSpan(e, C.XML_StagnantDuration);
      }
      return lStop;
    }

    /// <summary>
    /// &lt;ScheduleDef enable Mode Every Week DayOfWeek ...&gt; with the dates, duration, week
    /// days, months, month days and the engine's noNext/ErrorMessage verdict.
    /// </summary>
    private static XElement ToXml(WindowsSchedule aSchedule)
    {
      // Flags and scalars become attributes of ScheduleDef; dates, duration, lists and the error
      // text become child elements.
      XElement e = new XElement(C.XML_ScheduleDef, new XAttribute(C.XML_Enable, X.ToText(aSchedule.Enable)));
      if (aSchedule.Mode != WindowsScheduleMode.None)
        X.Attr(e, C.Mode, UIAString.From(aSchedule.Mode));
      if (aSchedule.Blank)
        X.Attr(e, C.Empty, true);
      if (aSchedule.Every != 0)
        X.Attr(e, C.XML_Every, aSchedule.Every);
      if (aSchedule.Week != Week.NONE)
        X.Attr(e, C.XML_Week, UIAString.From(aSchedule.Week));
      // DayOfWeek is always written by name, even when unused, and read back with Sunday as the
      // default.
      X.Attr(e, C.XML_DayOfWeek, aSchedule.DayOfWeek.ToString());
      if (aSchedule.MonthDayInsteadOfMonthWeekDay)
        X.Attr(e, C.XML_MonthDayInsteadOfMonthWeekDay, true);
      if (aSchedule.IdleMinute != 0)
        X.Attr(e, C.XML_IdleMinute, aSchedule.IdleMinute);
      if (aSchedule.NoNext)
        X.Attr(e, C.XML_NoNext, true);
      X.Child(e, C.XML_StartDate, X.DateOrNull(aSchedule.StartDate));
      X.Child(e, C.XML_StartTime, X.DateOrNull(aSchedule.StartTime));
      X.Child(e, C.Duration, aSchedule.Duration);
      X.Child(e, C.XML_EndDate, X.DateOrNull(aSchedule.EndDate));
      // The end-date flag lives on the EndDate element, so an empty EndDate is added when no date
      // was written, keeping the flag without a date.
      if (aSchedule.EnableEndDate)
      {
        if (e.Element(C.XML_EndDate) == null)
          e.Add(new XElement(C.XML_EndDate));
        e.Element(C.XML_EndDate).SetAttributeValue(C.XML_Enable, "true");
      }
      // A null list writes nothing and reads back as null, while an empty list writes an empty
      // element and reads back as an empty list.
      AddList(e, C.XML_WeekDays, C.XML_WeekDay, aSchedule.WeekDays);
      AddList(e, C.XML_Months, C.XML_Month, aSchedule.Months);
      AddList(e, C.XML_MonthDays, C.XML_MonthDay, aSchedule.MonthDays);
      X.Child(e, C.ErrorMessage, aSchedule.ErrorMessage);
      return e;
    }

    private static WindowsSchedule ReadSchedule(XElement e)
    {
      WindowsSchedule s = new WindowsSchedule();
      s.Enable = X.GetBool(e, C.XML_Enable);
      // Mode is set only when present, so an absent attribute keeps WindowsSchedule's initial
      // mode.
      if (X.Has(e, C.Mode))
        s.Mode = UIAString.ToWindowsScheduleMode(X.GetStr(e, C.Mode));
      s.Blank = X.GetBool(e, C.Empty);
      s.Every = X.GetInt(e, C.XML_Every, 0);
      s.Week = UIAString.ToWeek(X.GetStr(e, C.XML_Week));
      s.DayOfWeek = X.GetEnum(e, C.XML_DayOfWeek, DayOfWeek.Sunday);
      s.MonthDayInsteadOfMonthWeekDay = X.GetBool(e, C.XML_MonthDayInsteadOfMonthWeekDay);
      s.IdleMinute = X.GetInt(e, C.XML_IdleMinute, 0);
      s.NoNext = X.GetBool(e, C.XML_NoNext);
      s.StartDate = X.GetDate(e, C.XML_StartDate);
      s.StartTime = X.GetDate(e, C.XML_StartTime);
      s.Duration = X.GetSpan(e, C.Duration);
      s.EndDate = X.GetDate(e, C.XML_EndDate);
      XElement lEnd = e.Element(C.XML_EndDate);
      // True only when EndDate exists and carries the flag; a flag without its element cannot
      // occur in what ToXml writes.
      s.EnableEndDate = lEnd != null && X.GetBool(lEnd, C.XML_Enable);
      XElement p = e.Element(C.XML_WeekDays);
      if (p != null)
      {
        s.WeekDays = new List<DayOfWeek>();
        // Day names come from DayOfWeek.ToString() in AddList and are parsed back with Sunday as
        // the fallback.
        foreach (XElement lDay in p.Elements(C.XML_WeekDay))
          s.WeekDays.Add(X.GetEnum(lDay, ".", DayOfWeek.Sunday));
      }
      s.Months = ReadInts(e.Element(C.XML_Months), C.XML_Month);
      s.MonthDays = ReadInts(e.Element(C.XML_MonthDays), C.XML_MonthDay);
      s.ErrorMessage = X.GetStr(e, C.ErrorMessage);
      return s;
    }

    private static XElement ToXml(UIPersist aPersist)
    {
      XElement e = new XElement(C.XML_UserData);
      if (aPersist.ProgressGraphSetting != null)
        e.Add(new XElement(C.XML_ProgressGraphSetting, new XAttribute(C.XML_ZoomPercent, aPersist.ProgressGraphSetting.ZoomPercent)));
      // Left out at DEFAULT_NUMBER and read back with the same default, so an unset version
      // round-trips.
      if (aPersist.OracleMajorVersion != TOracleCommon.DEFAULT_NUMBER)
        X.Child(e, C.XML_OracleMajorVersion, aPersist.OracleMajorVersion);
      return e;
    }

    private static UIPersist ReadUIPersist(XElement e)
    {
      UIPersist lPersist = new UIPersist();
      XElement p = e.Element(C.XML_ProgressGraphSetting);
      if (p != null)
      {
        lPersist.ProgressGraphSetting = new ProgressGraphSetting();
        lPersist.ProgressGraphSetting.ZoomPercent = X.GetInt(p, C.XML_ZoomPercent, 0);
      }
      lPersist.OracleMajorVersion = X.GetInt(e, C.XML_OracleMajorVersion, TOracleCommon.DEFAULT_NUMBER);
      return lPersist;
    }
    #endregion

    #region generation, index, SQL
    /// <summary>
    /// Public and named by the caller, so the same writer produces both BestGen and each Gen in
    /// Gens.
    /// </summary>
    public static XElement ToXml(string aName, Gen aGen)
    {
      XElement e = new XElement(aName);
      X.Attr(e, C.Id, aGen.ID);
      if (aGen.Goal != Goal.Unknown)
        X.Child(e, C.XML_Goal, UIAString.From(aGen.Goal));
      X.Child(e, C.XML_ResultTime, X.DateOrNull(aGen.ResultTime));
      // A zero search duration is not written.
      if (aGen.SearchDuration != TimeSpan.Zero)
        X.Child(e, C.XML_SearchDuration, aGen.SearchDuration);
      if (aGen.DetailsPurged)
        X.Child(e, C.XML_DetailsPurged, true);
      X.Child(e, C.XML_LastReviewedTime, X.DateOrNull(aGen.LastReviewedTime));
      if (aGen.Counters != null)
        e.Add(ToXml(C.XML_GenCounters, aGen.Counters));
      // Writer and reader are paired by delegate: X.Write here, X.ReadGoalStat in ReadGen.
      if (aGen.Stat != null)
        e.Add(X.ToXml(C.XML_PlanStat, aGen.Stat, X.Write));
      if (aGen.Indexes != null)
        e.Add(ToXml(C.XML_Indexes, aGen.Indexes));
      if (aGen.TableIndexes != null)
      {
        // TableIndexes goes through the RecommendedIndexes writer, then gets its schema and table
        // as extra attributes.
        XElement lTable = ToXml(C.XML_TableIndexes, aGen.TableIndexes);
        X.Attr(lTable, C.Schema, aGen.TableIndexes.Schema);
        X.Attr(lTable, C.Table, aGen.TableIndexes.Table);
        e.Add(lTable);
      }
      if (aGen.SQLs != null)
        e.Add(ToXml(aGen.SQLs));
      if (aGen.ScriptUserData != null)
      {
        XElement lUser = new XElement(C.XML_UserData);
        // The script's per-index custom values are stored as full Index elements under UserData
        // and restored one by one through AddIndexCustomValue.
        foreach (RecommendedIndex lIndex in aGen.ScriptUserData.EnumerableIndexes())
          lUser.Add(ToXml(lIndex));
        e.Add(lUser);
      }
      if (aGen.ProjectionStats != null)
        e.Add(X.ToXml(C.XML_TimeBasedProjection, aGen.ProjectionStats));
      return e;
    }

    public static Gen ReadGen(XElement e)
    {
      Gen lGen = new Gen();
      lGen.ID = X.GetStr(e, C.Id);
      // Goal is set only when present, matching the writer's omission of Goal.Unknown.
      if (X.Has(e, C.XML_Goal))
        lGen.Goal = X.GetEnum(e, C.XML_Goal, Goal.Unknown);
      lGen.ResultTime = X.GetDate(e, C.XML_ResultTime);
      lGen.SearchDuration = X.GetSpan(e, C.XML_SearchDuration);
      lGen.DetailsPurged = X.GetBool(e, C.XML_DetailsPurged);
      lGen.LastReviewedTime = X.GetDate(e, C.XML_LastReviewedTime);
      XElement p = e.Element(C.XML_GenCounters);
      if (p != null)
        lGen.Counters = ReadCounters(p, new GenCounters());
      lGen.Stat = X.ReadTimeslotStat(e.Element(C.XML_PlanStat), X.ReadGoalStat);
      p = e.Element(C.XML_Indexes);
      if (p != null)
        lGen.Indexes = ReadIndexes(p, new RecommendedIndexes());
      p = e.Element(C.XML_TableIndexes);
      if (p != null)
      {
        // Read with the shared index reader into a TableIndexes, then given its own schema and
        // table.
        lGen.TableIndexes = ReadIndexes(p, new TableIndexes());
        lGen.TableIndexes.Schema = X.GetStr(p, C.Schema);
        lGen.TableIndexes.Table = X.GetStr(p, C.Table);
      }
      p = e.Element(C.XML_SQLs);
      if (p != null)
        lGen.SQLs = ReadSQLs(p);
      p = e.Element(C.XML_UserData);
      if (p != null)
      {
        lGen.ScriptUserData = new ScriptUserData();
        foreach (XElement lIndex in p.Elements(C.Index))
          lGen.ScriptUserData.AddIndexCustomValue(ReadIndex(lIndex));
      }
      lGen.ProjectionStats = X.ReadProjectionStatsList(e.Element(C.XML_TimeBasedProjection));
      return lGen;
    }

    private static XElement ToXml(string aName, RecommendedIndexes aIndexes)
    {
      XElement e = new XElement(aName);
      foreach (RecommendedIndex lIndex in aIndexes)
        e.Add(ToXml(lIndex));
      return e;
    }

    /// <summary>
    /// Generic so one reader fills both RecommendedIndexes and TableIndexes and returns the
    /// concrete type.
    /// </summary>
    private static T ReadIndexes<T>(XElement e, T aIndexes) where T : RecommendedIndexes
    {
      foreach (XElement lIndex in e.Elements(C.Index))
        aIndexes.Add(ReadIndex(lIndex));
      return aIndexes;
    }

    /// <summary>
    /// &lt;Index id Name Schema Tablespace type DropScript NumSQL NumOfTotalSQLPercent&gt; with
    /// &lt;Table Schema Name/&gt;, &lt;Column order&gt;expression&lt;/Column&gt;.. and the
    /// improved SQL as &lt;SQLs&gt;&lt;SQL id/&gt;..
    /// </summary>
    public static XElement ToXml(RecommendedIndex aIndex)
    {
      XElement e = new XElement(C.Index);
      X.Attr(e, C.Id, aIndex.ID);
      X.Attr(e, C.Name, aIndex.Name);
      X.Attr(e, C.Schema, aIndex.Schema);
      X.Attr(e, C.Tablespace, aIndex.Tablespace);
      X.Attr(e, C.Type, aIndex.IndexTypeString);
      if (aIndex.DropScript)
        X.Attr(e, Z_DropScript, true);
      if (aIndex.NumSQL != 0)
        X.Attr(e, Z_NumSQL, aIndex.NumSQL);
      if (aIndex.NumOfTotalSQLPercent != 0)
        X.Attr(e, Z_NumSQLPercent, aIndex.NumOfTotalSQLPercent);
      if (aIndex.TableSchema != null || aIndex.TableName != null)
      {
        XElement lTable = new XElement(C.Table);
        X.Attr(lTable, C.Schema, aIndex.TableSchema);
        X.Attr(lTable, C.Name, aIndex.TableName);
        e.Add(lTable);
      }
      if (aIndex.Columns != null)
      {
        foreach (string lColumn in aIndex.Columns)
        {
          // Columns carry sort order as a DESC suffix in memory; the suffix is matched ignoring
          // case and cut off, so a column equal to "C1" plus the suffix is written as text "C1"
          // with the DESC order attribute.
          bool lDesc = lColumn.EndsWith(UIAGenDetailIdxMidUIConsts.DESC, StringComparison.OrdinalIgnoreCase);
          // Columns without the suffix are written unchanged with the ASC order.
          e.Add(new XElement(Z_Column, new XAttribute(Z_Order, lDesc ? UIAStringConsts.DESC : UIAStringConsts.ASC), lDesc ? lColumn.Substring(0, lColumn.Length - UIAGenDetailIdxMidUIConsts.DESC.Length) : lColumn));
        }
      }
      if (aIndex.SQLIDs != null)
        e.Add(IDList(C.XML_SQLs, C.SQL, aIndex.SQLIDs));
      return e;
    }

    public static RecommendedIndex ReadIndex(XElement e)
    {
      // The id goes to the constructor; the other fields are set afterwards.
      RecommendedIndex lIndex = new RecommendedIndex(X.GetStr(e, C.Id));
      lIndex.Name = X.GetStr(e, C.Name);
      lIndex.Schema = X.GetStr(e, C.Schema);
      lIndex.Tablespace = X.GetStr(e, C.Tablespace);
      lIndex.IndexTypeString = X.GetStr(e, C.Type);
      lIndex.DropScript = X.GetBool(e, Z_DropScript);
      lIndex.NumSQL = X.GetInt(e, Z_NumSQL, 0);
      lIndex.NumOfTotalSQLPercent = X.GetDouble(e, Z_NumSQLPercent, 0);
      XElement lTable = e.Element(C.Table);
      if (lTable != null)
      {
        lIndex.TableSchema = X.GetStr(lTable, C.Schema);
        lIndex.TableName = X.GetStr(lTable, C.Name);
      }
      // Columns stays null when there is no Column element, so an index written with an empty
      // Columns list reads back with null.
      if (e.Element(Z_Column) != null)
      {
        lIndex.Columns = new List<string>();
        foreach (XElement lColumn in e.Elements(Z_Column))
          lIndex.Columns.Add(UIAString.ToColumnOrder(X.GetStr(lColumn, Z_Order)) == TColumnOrder.coDESC ? lColumn.Value + UIAGenDetailIdxMidUIConsts.DESC : lColumn.Value);
      }
      // Null when there is no SQLs element, an empty list when it exists but holds no SQL.
      lIndex.SQLIDs = ReadIDList(e.Element(C.XML_SQLs), C.SQL);
      return lIndex;
    }

    private static XElement ToXml(WorkloadSQLs aSQLs)
    {
      XElement e = new XElement(C.XML_SQLs);
      foreach (WorkloadSQL lSQL in aSQLs)
        e.Add(ToXml(lSQL));
      return e;
    }

    private static WorkloadSQLs ReadSQLs(XElement e)
    {
      WorkloadSQLs lSQLs = new WorkloadSQLs();
      foreach (XElement lSQL in e.Elements(C.SQL))
        lSQLs.Add(ReadSQL(lSQL));
      return lSQLs;
    }

    /// <summary>
    /// &lt;SQL id Name CollectedSQLID CollectedSQLName type orgsqlstatus userignored
    /// systemignoredtype NumIndex&gt; with the texts, plans (ExplainPlan, DBMSXPlan, ImprovedPlan,
    /// ImprovedDBMSXPlan), ImprovedPlanStat, Indexes (ids), ExecutionNo, TimeBasedActualStat,
    /// SQLKey/SQLInfo (name, type) and TimeBasedProjection.
    /// </summary>
    public static XElement ToXml(WorkloadSQL aSQL)
    {
      XElement e = new XElement(C.SQL);
      X.Attr(e, C.Id, aSQL.ID);
      X.Attr(e, C.Name, aSQL.Name);
      X.Attr(e, C.XML_CollectedSQLID, aSQL.CollectedSQLID);
      X.Attr(e, "CollectedSQLName", aSQL.CollectedSQLName);
      // The type's position in FSQLTypes picks its name; a type outside the five gives -1 and the
      // lookup throws IndexOutOfRangeException.
      X.Attr(e, C.Type, FSQLTypeNames[Array.IndexOf(FSQLTypes, aSQL.SQLType)]);
      // The NotValidated, None and NotToBeIgnored defaults are left out; ReadSQL applies the two
      // status values only when their attributes exist.
      if (aSQL.OriginalSQLStatus != SQLState.NotValidated)
        X.Attr(e, C.XML_Orgsqlstatus, aSQL.OriginalSQLStatus.ToString());
      if (aSQL.UserIgnore != UserIgnore.None)
        X.Attr(e, C.XML_SC_Userignored, UIAString.From(aSQL.UserIgnore));
      if (aSQL.SystemIgnore != SystemIgnore.NotToBeIgnored)
        X.Attr(e, C.XML_Systemignoredtype, UIAString.From(aSQL.SystemIgnore));
      if (aSQL.NumIndex != 0)
        X.Attr(e, C.XML_NumIndex, aSQL.NumIndex);
      X.Child(e, C.SQLText, aSQL.SQLText);
      X.Child(e, C.XML_SQLTextShort, aSQL.SQLTextShort);
      X.Child(e, "SQLTextBeforeConversion", aSQL.SQLTextBeforeConversion);
      X.Child(e, "Conversions", aSQL.Conversions);
      X.Child(e, "Classification", aSQL.Classification);
      X.Child(e, C.ExplainPlan, aSQL.ParsedExplainPlan);
      X.Child(e, C.XML_DBMSXPlan, aSQL.ParsedDBMSXPlan);
      X.Child(e, C.XML_ImprovedPlan, aSQL.ImprovedExplainPlan);
      X.Child(e, C.XML_ImprovedDBMSXPlan, aSQL.ImprovedDBMSXPlan);
      if (aSQL.ImprovedPlanStat != null)
      {
        XElement lStat = new XElement(C.XML_ImprovedPlanStat);
        X.Write(lStat, aSQL.ImprovedPlanStat);
        e.Add(lStat);
      }
      if (aSQL.IndexIDs != null)
        e.Add(IDList(C.XML_Indexes, C.Index, aSQL.IndexIDs));
      if (aSQL.NumOfExecution != null)
        e.Add(X.ToXml(C.XML_ExecutionNo, aSQL.NumOfExecution, (p, v) => X.Attr(p, C.Value, v)));
      if (aSQL.ActualStatList != null)
        e.Add(X.ToXml(C.XML_TimeBasedActualStat, aSQL.ActualStatList, WriteStats));
      AddValues(e, C.XML_SQLKey, aSQL.SQLKeyList);
      AddValues(e, C.XML_SQLInfo, aSQL.SQLInfoList);
      if (aSQL.ProjectionStats != null)
        e.Add(X.ToXml(C.XML_TimeBasedProjection, aSQL.ProjectionStats));
      return e;
    }

    public static WorkloadSQL ReadSQL(XElement e)
    {
      WorkloadSQL s = new WorkloadSQL(X.GetStr(e, C.Id));
      s.Name = X.GetStr(e, C.Name);
      s.CollectedSQLID = X.GetStr(e, C.XML_CollectedSQLID);
      s.CollectedSQLName = X.GetStr(e, "CollectedSQLName");
      // The type name is parsed straight into TSQLStatementType, with Select as the fallback.
      s.SQLType = X.GetEnum(e, C.Type, TSQLStatementType.Select);
      if (X.Has(e, C.XML_Orgsqlstatus))
        s.OriginalSQLStatus = UIAString.ToSQLStatus(X.GetStr(e, C.XML_Orgsqlstatus));
      // Passed through UIAString.ToIgnore whether or not the attribute exists.
      s.UserIgnore = UIAString.ToIgnore(X.GetStr(e, C.XML_SC_Userignored));
      if (X.Has(e, C.XML_Systemignoredtype))
        s.SystemIgnore = UIAString.ToSystemIgnore(X.GetStr(e, C.XML_Systemignoredtype));
      s.NumIndex = X.GetInt(e, C.XML_NumIndex, 0);
      s.SQLText = X.GetStr(e, C.SQLText);
      s.SQLTextShort = X.GetStr(e, C.XML_SQLTextShort);
      s.SQLTextBeforeConversion = X.GetStr(e, "SQLTextBeforeConversion");
      s.Conversions = X.GetStr(e, "Conversions");
      s.Classification = X.GetStr(e, "Classification");
      s.ParsedExplainPlan = X.GetStr(e, C.ExplainPlan);
      s.ParsedDBMSXPlan = X.GetStr(e, C.XML_DBMSXPlan);
      s.ImprovedExplainPlan = X.GetStr(e, C.XML_ImprovedPlan);
      s.ImprovedDBMSXPlan = X.GetStr(e, C.XML_ImprovedDBMSXPlan);
      XElement p = e.Element(C.XML_ImprovedPlanStat);
      if (p != null)
        s.ImprovedPlanStat = X.ReadGoalStat(p);
      // Null when there is no Indexes element, empty when it has no Index items.
      s.IndexIDs = ReadIDList(e.Element(C.XML_Indexes), C.Index);
      s.NumOfExecution = X.ReadTimeslotStat(e.Element(C.XML_ExecutionNo), v => X.GetDouble(v, C.Value, 0));
      s.ActualStatList = X.ReadTimeslotStat(e.Element(C.XML_TimeBasedActualStat), ReadStats);
      s.SQLKeyList = ReadValues(e, C.XML_SQLKey);
      s.SQLInfoList = ReadValues(e, C.XML_SQLInfo);
      s.ProjectionStats = X.ReadProjectionStats(e.Element(C.XML_TimeBasedProjection));
      return s;
    }

    private static void WriteStats(XElement e, Dictionary<string, double> aStats)
    {
      // Each statistic becomes a <Value> with the name as an attribute and the number as text
      // written by X.ToText.
      foreach (KeyValuePair<string, double> lStat in aStats)
        e.Add(new XElement(C.Value, new XAttribute(C.Name, lStat.Key), X.ToText(lStat.Value)));
    }

    private static Dictionary<string, double> ReadStats(XElement e)
    {
      Dictionary<string, double> lStats = new Dictionary<string, double>();
      // A repeated name overwrites the earlier entry instead of throwing.
      foreach (XElement lStat in e.Elements(C.Value))
        lStats[X.GetStr(lStat, C.Name)] = X.GetDouble(lStat, ".", 0);
      return lStats;
    }

    /// <summary>
    /// One aName element per entry: name, the value's type (a System type name), the invariant
    /// text; a null value has no type.
    /// </summary>
    private static void AddValues(XElement e, string aName, Dictionary<string, object> aValues)
    {
      if (aValues == null)
        return;
      foreach (KeyValuePair<string, object> lValue in aValues)
      {
        XElement lElem = new XElement(aName, new XAttribute(C.Name, lValue.Key));
        if (lValue.Value != null)
        {
          // The short type name is stored, such as Int32 or DateTime, which ReadValues turns back
          // into a type by prefixing "System.".
          lElem.SetAttributeValue(C.Type, lValue.Value.GetType().Name);
          lElem.Value = X.ToText(lValue.Value);
        }
        e.Add(lElem);
      }
    }

    private static Dictionary<string, object> ReadValues(XElement e, string aName)
    {
      // With no matching element the result is null, so an empty dictionary written by AddValues
      // comes back as null.
      if (e.Element(aName) == null)
        return null;
      Dictionary<string, object> lValues = new Dictionary<string, object>();
      foreach (XElement lElem in e.Elements(aName))
      {
        string lType = X.GetStr(lElem, C.Type);
        object lValue = null;
        // DateTime goes through X.ToDate, keeping the date text form of X.ToText, instead of
        // Convert.ChangeType.
        if (lType == "DateTime")
          lValue = X.ToDate(lElem.Value);
        else if (lType != null)
          lValue = Convert.ChangeType(lElem.Value, Type.GetType("System." + lType) ?? typeof(string), System.Globalization.CultureInfo.InvariantCulture);
        // An entry written with a null value has no type attribute, so it is kept with a null
        // value.
        lValues[X.GetStr(lElem, C.Name)] = lValue;
      }
      return lValues;
    }
    #endregion

    #region helpers
    private static string Text(XElement aElem)
    {
      // DisableFormatting leaves out indentation and line breaks, so the text is exactly the
      // element's markup.
      return aElem.ToString(SaveOptions.DisableFormatting);
    }

    private static XElement IDList(string aName, string aItem, IEnumerable<string> aIDs)
    {
      XElement e = new XElement(aName);
      // The id list must not be null; every caller checks it before calling.
      foreach (string lID in aIDs)
        e.Add(new XElement(aItem, new XAttribute(C.Id, lID)));
      return e;
    }

    private static List<string> ReadIDList(XElement e, string aItem)
    {
      // A missing container gives null, so readers can tell it from an empty list.
      if (e == null)
        return null;
      List<string> lIDs = new List<string>();
      foreach (XElement lItem in e.Elements(aItem))
        lIDs.Add(X.GetStr(lItem, C.Id));
      return lIDs;
    }

    private static void AddList<T>(XElement e, string aName, string aItem, IEnumerable<T> aItems)
    {
      if (aItems == null)
        return;
      XElement lList = new XElement(aName);
      foreach (T lItem in aItems)
        lList.Add(new XElement(aItem, lItem.ToString()));
      e.Add(lList);
    }

    private static List<int> ReadInts(XElement e, string aItem)
    {
      if (e == null)
        return null;
      List<int> lList = new List<int>();
      foreach (XElement lItem in e.Elements(aItem))
        lList.Add(X.GetInt(lItem, ".", 0));
      return lList;
    }
    #endregion
  }
}
