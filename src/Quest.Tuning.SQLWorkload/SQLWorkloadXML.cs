/*
 * Converts workload statistics to and from LINQ to XML: snapshots as Snapshot elements that hold
 * only attributes, goal statistics as Value elements, per-timeslot statistics as a Total element
 * plus Timeslot children, and projections as Projection elements. Writers go through Attr and
 * ToText, so every value is formatted the same invariant way and null values are left out. Readers
 * go through GetStr and the typed getters, which return a default instead of throwing when text is
 * missing or unreadable. The string entry points wrap the element forms, and Parse turns malformed
 * text into null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;

namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// XML of the workload statistics (snapshots, goal statistics, counters) and the value helpers
  /// every workload reader and writer shares. Values are culture invariant: numbers as "R",
  /// dates as yyyy-MM-ddTHH:mm:ss.fffffff ("0" is the engine's unset date), spans as "c".
  /// </summary>
  public static class SQLWorkloadXML
  {
    public const string SNAPSHOTS = "Snapshots";
    public const string SNAPSHOT = "Snapshot";
    /// <summary>
    /// Seven fraction digits keep full tick precision, so a written date reads back equal; ToDate
    /// tries this exact pattern first.
    /// </summary>
    private const string DATE_FORMAT = "yyyy-MM-ddTHH:mm:ss.fffffff";
    private static readonly CultureInfo FInv = CultureInfo.InvariantCulture;

    /// <summary>The engine's unset time, written as "0" (day 0 of the OLE date).</summary>
    public static readonly DateTime ZeroDateTime = DateTime.FromOADate(0);

    #region snapshots
    public static string WriteSnapshots(List<SnapshotStat> aSnaps)
    {
      // DisableFormatting adds no indentation or line breaks, and Parse keeps whitespace, so the
      // text reads back unchanged.
      return ToXml(SNAPSHOTS, aSnaps).ToString(SaveOptions.DisableFormatting);
    }

    /// <summary>
    /// Reads every Snapshot element of the document in order; null when the text is not XML.
    /// </summary>
    public static void ReadSnapshots(string aXML, out List<SnapshotStat> aSnaps)
    {
      // Set before parsing so that empty or malformed text leaves null, while a well-formed
      // document with no Snapshot elements gives an empty list.
      aSnaps = null;
      XElement lRoot = Parse(aXML);
      if (lRoot == null)
        return;
      aSnaps = new List<SnapshotStat>();
      // DescendantsAndSelf finds Snapshot elements at any depth, including the root itself, unlike
      // ReadSnapshots(XElement), which takes direct children only.
      foreach (XElement lSnap in lRoot.DescendantsAndSelf(SNAPSHOT))
        aSnaps.Add(ReadSnapshot(lSnap));
    }

    public static XElement ToXml(string aName, IEnumerable<SnapshotStat> aSnaps)
    {
      XElement lList = new XElement(aName);
      foreach (SnapshotStat lSnap in aSnaps)
      {
        XElement lElem = new XElement(SNAPSHOT);
        // Attr skips nulls, so a missing ID or Name and an unset date (MinValue through
        // DateOrNull) write no attribute and read back as null and MinValue.
        Attr(lElem, "id", lSnap.ID);
        Attr(lElem, "Name", lSnap.Name);
        Attr(lElem, "StartTime", DateOrNull(lSnap.StartTime));
        Attr(lElem, "EndTime", DateOrNull(lSnap.EndTime));
        // Written only when true; GetBool reads a missing attribute as false, so both states
        // round-trip.
        if (lSnap.Selected)
          Attr(lElem, "Selected", true);
        // Each measure becomes an attribute named after its CriteriaGraphData member, for example
        // IO="1234.5", which is the name ReadSnapshot looks up.
        foreach (KeyValuePair<CriteriaGraphData, double> lValue in lSnap.Values)
          Attr(lElem, lValue.Key.ToString(), lValue.Value);
        lList.Add(lElem);
      }
      return lList;
    }

    /// <summary>
    /// The snapshots in aList (null when aList is null).
    /// </summary>
    public static List<SnapshotStat> ReadSnapshots(XElement aList)
    {
      if (aList == null)
        return null;
      List<SnapshotStat> lSnaps = new List<SnapshotStat>();
      foreach (XElement lSnap in aList.Elements(SNAPSHOT))
        lSnaps.Add(ReadSnapshot(lSnap));
      return lSnaps;
    }

    private static SnapshotStat ReadSnapshot(XElement aElem)
    {
      SnapshotStat lSnap = new SnapshotStat();
      lSnap.ID = GetStr(aElem, "id");
      lSnap.Name = GetStr(aElem, "Name");
      lSnap.StartTime = GetDate(aElem, "StartTime");
      lSnap.EndTime = GetDate(aElem, "EndTime");
      lSnap.Selected = GetBool(aElem, "Selected");
      foreach (CriteriaGraphData lData in Enum.GetValues(typeof(CriteriaGraphData)))
      {
        // Only measures with an attribute are stored, so a missing one stays out of Values rather
        // than being stored as 0.
        if (aElem.Attribute(lData.ToString()) != null)
          lSnap.Values[lData] = GetDouble(aElem, lData.ToString(), 0);
      }
      return lSnap;
    }
    #endregion

    #region goal statistics
    /// <summary>
    /// One Value element per measure: type, Original and Improved.
    /// </summary>
    public static void Write(XElement aElem, GoalStat aStat)
    {
      // A goal with an original value writes both attributes, with the improved value taken
      // through aStat.GetValue.
      foreach (KeyValuePair<Goal, double> lOriginal in aStat.Original)
        aElem.Add(new XElement("Value", new XAttribute("type", lOriginal.Key.ToString()), new XAttribute("Original", ToText(lOriginal.Value)),
          new XAttribute("Improved", ToText(aStat.GetValue(lOriginal.Key)))));
      foreach (KeyValuePair<Goal, double> lImproved in aStat.Improved)
      {
        // Goals that have only an improved value get their own Value element, so no goal is
        // written twice.
        if (!aStat.Original.ContainsKey(lImproved.Key))
          aElem.Add(new XElement("Value", new XAttribute("type", lImproved.Key.ToString()), new XAttribute("Improved", ToText(lImproved.Value))));
      }
    }

    public static GoalStat ReadGoalStat(XElement aElem)
    {
      GoalStat lStat = new GoalStat();
      foreach (XElement lValue in aElem.Elements("Value"))
      {
        // A missing or unknown type reads as Goal.Unknown, and a later element of the same type
        // overwrites an earlier one.
        Goal lGoal = GetEnum(lValue, "type", Goal.Unknown);
        // Only attributes that are present are stored, so an Improved-only element leaves Original
        // without that goal, mirroring Write.
        if (lValue.Attribute("Original") != null)
          lStat.Original[lGoal] = GetDouble(lValue, "Original", 0);
        if (lValue.Attribute("Improved") != null)
          lStat.Improved[lGoal] = GetDouble(lValue, "Improved", 0);
      }
      return lStat;
    }

    /// <summary>
    /// A Total element and one Timeslot element (id) per timeslot, each written by aWrite.
    /// </summary>
    public static XElement ToXml<T>(string aName, TimeslotStat<T> aStat, Action<XElement, T> aWrite)
    {
      XElement lElem = new XElement(aName);
      // A null Total writes no Total element, and reading then leaves Total at its default.
      if (aStat.Total != null)
      {
        XElement lTotal = new XElement("Total");
        aWrite(lTotal, aStat.Total);
        lElem.Add(lTotal);
      }
      foreach (KeyValuePair<string, T> lSlot in aStat.Timeslots)
      {
        XElement lSlotElem = new XElement("Timeslot", new XAttribute("id", lSlot.Key));
        aWrite(lSlotElem, lSlot.Value);
        lElem.Add(lSlotElem);
      }
      return lElem;
    }

    public static TimeslotStat<T> ReadTimeslotStat<T>(XElement aElem, Func<XElement, T> aRead)
    {
      // Null gives null, so a caller can pass aElem.Element(name) straight in for an optional
      // section.
      if (aElem == null)
        return null;
      TimeslotStat<T> lStat = new TimeslotStat<T>();
      XElement lTotal = aElem.Element("Total");
      if (lTotal != null)
        lStat.Total = aRead(lTotal);
      foreach (XElement lSlot in aElem.Elements("Timeslot"))
        lStat.Timeslots[GetStr(lSlot, "id")] = aRead(lSlot);
      return lStat;
    }

    /// <summary>
    /// Projections: one Projection element (TimeslotID) per timeslot with a Value per resource.
    /// </summary>
    public static XElement ToXml(string aName, IEnumerable<ProjectionStats> aStats)
    {
      XElement lElem = new XElement(aName);
      foreach (ProjectionStats lStats in aStats)
        lElem.Add(ToXml("Projection", lStats));
      return lElem;
    }

    public static XElement ToXml(string aName, ProjectionStats aStats)
    {
      XElement lElem = new XElement(aName);
      // A null TimeslotID is omitted and reads back null; "" (the whole period) is written as an
      // empty attribute and reads back "".
      Attr(lElem, "TimeslotID", aStats.TimeslotID);
      if (aStats.Total != null)
      {
        foreach (ProjectionStat lStat in aStats.Total)
          lElem.Add(new XElement("Value", new XAttribute("type", lStat.ProjectionType.ToString()),
            new XAttribute("Original", ToText(lStat.Original)), new XAttribute("Project", ToText(lStat.Project))));
      }
      return lElem;
    }

    public static List<ProjectionStats> ReadProjectionStatsList(XElement aElem)
    {
      if (aElem == null)
        return null;
      List<ProjectionStats> lList = new List<ProjectionStats>();
      foreach (XElement lStats in aElem.Elements("Projection"))
        lList.Add(ReadProjectionStats(lStats));
      return lList;
    }

    public static ProjectionStats ReadProjectionStats(XElement aElem)
    {
      if (aElem == null)
        return null;
      ProjectionStats lStats = new ProjectionStats();
      lStats.TimeslotID = GetStr(aElem, "TimeslotID");
      // Always a list, so a Projection written without Total reads back with an empty list, not
      // null.
      lStats.Total = new List<ProjectionStat>();
      foreach (XElement lValue in aElem.Elements("Value"))
      {
        ProjectionStat lStat = new ProjectionStat();
        // A missing or unknown type becomes ProjectionType.None, and missing numbers become 0.
        lStat.ProjectionType = GetEnum(lValue, "type", ProjectionType.None);
        lStat.Original = GetDouble(lValue, "Original", 0);
        lStat.Project = GetDouble(lValue, "Project", 0);
        lStats.Total.Add(lStat);
      }
      return lStats;
    }
    #endregion

    #region value helpers
    /// <summary>
    /// The document element of aXML, or null when aXML is empty or not well formed.
    /// </summary>
    public static XElement Parse(string aXML)
    {
      // Whitespace-only text counts as empty.
      if (string.IsNullOrWhiteSpace(aXML))
        return null;
      try
      {
        // Only XmlException is caught; PreserveWhitespace keeps whitespace text, so element text
        // read through GetStr comes back unchanged.
        return XElement.Parse(aXML, LoadOptions.PreserveWhitespace);
      }
      catch (System.Xml.XmlException)
      {
        return null;
      }
    }

    public static string ToText(object aValue)
    {
      // DateTime is tested before the IFormattable fallback, which would not use DATE_FORMAT;
      // ZeroDateTime is written as "0".
      if (aValue is DateTime)
      {
        DateTime lDate = (DateTime)aValue;
        return lDate == ZeroDateTime ? "0" : lDate.ToString(DATE_FORMAT, FInv);
      }
      if (aValue is TimeSpan)
        return ((TimeSpan)aValue).ToString("c", FInv);
      // Lower case matches GetBool, which accepts exactly "true" or "1".
      if (aValue is bool)
        return (bool)aValue ? "true" : "false";
      // "R" gives text that parses back to the same double, for example 0.1 writes "0.1".
      if (aValue is double)
        return ((double)aValue).ToString("R", FInv);
      IFormattable lFormattable = aValue as IFormattable;
      // Covers values such as int and enums (enums give their member name); Attr and Child never
      // pass null here.
      return lFormattable != null ? lFormattable.ToString(null, FInv) : aValue.ToString();
    }

    /// <summary>
    /// Null for an unset date (DateTime.MinValue), so writers leave it out.
    /// </summary>
    public static object DateOrNull(DateTime aDate)
    {
      // The cast gives both branches the type object, so a set date comes back boxed.
      return aDate == DateTime.MinValue ? (object)null : aDate;
    }

    public static void Attr(XElement aElem, string aName, object aValue)
    {
      // SetAttributeValue replaces an existing attribute of that name, so the last write wins.
      if (aValue != null)
        aElem.SetAttributeValue(aName, ToText(aValue));
    }

    public static void Child(XElement aElem, string aName, object aValue)
    {
      if (aValue != null)
        aElem.Add(new XElement(aName, ToText(aValue)));
    }

    /// <summary>
    /// The attribute aName, else the text of the child element aName, else null; "." is the
    /// element's own text.
    /// </summary>
    public static string GetStr(XElement aElem, string aName)
    {
      // An element's Value is the concatenated text of all its descendants.
      if (aName == ".")
        return aElem.Value;
      XAttribute lAttr = aElem.Attribute(aName);
      // An attribute wins over a child element of the same name.
      if (lAttr != null)
        return lAttr.Value;
      XElement lChild = aElem.Element(aName);
      return lChild != null ? lChild.Value : null;
    }

    public static bool Has(XElement aElem, string aName)
    {
      return aElem.Attribute(aName) != null || aElem.Element(aName) != null;
    }

    public static int GetInt(XElement aElem, string aName, int aDefault)
    {
      int lValue;
      // Null text fails TryParse and gives aDefault; Integer style rejects group separators, so
      // "1,000" also gives aDefault.
      return int.TryParse(GetStr(aElem, aName), NumberStyles.Integer, FInv, out lValue) ? lValue : aDefault;
    }

    public static double GetDouble(XElement aElem, string aName, double aDefault)
    {
      double lValue;
      // Float style accepts exponents such as "1E+20", which "R" can write, but not group
      // separators.
      return double.TryParse(GetStr(aElem, aName), NumberStyles.Float, FInv, out lValue) ? lValue : aDefault;
    }

    public static bool GetBool(XElement aElem, string aName)
    {
      string lText = GetStr(aElem, aName);
      // Only "true" or "1" after trimming count as true; "True", "yes" or a missing value read as
      // false.
      return lText != null && (lText.Trim() == "true" || lText.Trim() == "1");
    }

    /// <summary>
    /// DateTime.MinValue when absent or unreadable; "0" gives ZeroDateTime.
    /// </summary>
    public static DateTime GetDate(XElement aElem, string aName)
    {
      return ToDate(GetStr(aElem, aName));
    }

    public static DateTime ToDate(string aText)
    {
      DateTime lValue;
      if (aText == null)
        return DateTime.MinValue;
      // Tested before parsing so that the written form of ZeroDateTime maps back to it.
      if (aText.Trim() == "0")
        return ZeroDateTime;
      // The exact pattern comes first and a general invariant parse second; if both fail the
      // result is MinValue, the same as an absent date, which DateOrNull then omits on rewrite.
      return DateTime.TryParseExact(aText.Trim(), DATE_FORMAT, FInv, DateTimeStyles.None, out lValue)
        || DateTime.TryParse(aText, FInv, DateTimeStyles.None, out lValue) ? lValue : DateTime.MinValue;
    }

    public static TimeSpan GetSpan(XElement aElem, string aName)
    {
      TimeSpan lValue;
      // Null becomes "", which fails the parse and gives TimeSpan.Zero; "c" matches ToText, for
      // example "01:30:00" for 90 minutes.
      return TimeSpan.TryParseExact(GetStr(aElem, aName) ?? "", "c", FInv, out lValue) ? lValue : TimeSpan.Zero;
    }

    public static T GetEnum<T>(XElement aElem, string aName, T aDefault) where T : struct
    {
      T lValue;
      // Enum.TryParse is case-sensitive and also accepts numeric text as the underlying value;
      // null or an unknown name gives aDefault.
      return Enum.TryParse(GetStr(aElem, aName), out lValue) ? lValue : aDefault;
    }
    #endregion
  }
}
