using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common;
using Quest.Tuning.SQLWorkload;
using X = Quest.Tuning.SQLWorkload.SQLWorkloadXML;

namespace Quest.Tuning.Oracle.SQLWorkload
{
  /// <summary>
  /// XML of the Oracle workload requests and replies that are not sets: criteria value lists,
  /// SQL-area graph arguments, scan options, DDL, tablespace lists and SQL handed over by other
  /// modules. Writers give the element that goes inside &lt;Set&gt;; readers look for it
  /// anywhere in the document.
  /// </summary>
  public static class SQLWorkloadOracleCommon
  {
    private const string CRITERIA_VALUE_LIST = "CriteriaValueList";
    private const string SGA_GRAPH_ARGUMENT = "SGAGraphArgument";
    private const string KEY_VALUE = "KeyValue";
    private const string DDL = "DDL";
    private const string TABLESPACES = "Tablespaces";
    private const string TABLESPACE = "Tablespace";

    /// <summary>
    /// The goal colours are read straight from the preferences, so nothing has to be prepared.
    /// </summary>
    public static void EnsureChartColorAccessable()
    {
    }

    #region criteria value list
    /// <summary>
    /// &lt;CriteriaValueList SetID ConnectionProfile Argument Date Instance&gt; with
    /// &lt;Values&gt;&lt;Value&gt;..&lt;/Values&gt; and &lt;KeyValue Key AttributeName&gt;value
    /// elements when the lists are set.
    /// </summary>
    public static string Write(CriteriaValueList aList)
    {
      XElement lElem = new XElement(CRITERIA_VALUE_LIST);
      X.Attr(lElem, "SetID", aList.SetID);
      X.Attr(lElem, "ConnectionProfile", aList.ConnectionProfile);
      X.Attr(lElem, "Argument", aList.Argument);
      X.Attr(lElem, "Date", X.DateOrNull(aList.Date));
      X.Attr(lElem, "Instance", aList.Instance);
      if (aList.Values != null)
      {
        XElement lValues = new XElement("Values");
        foreach (string lValue in aList.Values)
          lValues.Add(new XElement("Value", lValue));
        lElem.Add(lValues);
      }
      if (aList.KeyValues != null)
      {
        foreach (KeyValueString lKeyValue in aList.KeyValues)
        {
          XElement lKV = new XElement(KEY_VALUE, lKeyValue.Value == null ? "" : X.ToText(lKeyValue.Value));
          X.Attr(lKV, "Key", lKeyValue.Key);
          X.Attr(lKV, "AttributeName", lKeyValue.AttributeName);
          lElem.Add(lKV);
        }
      }
      return lElem.ToString(SaveOptions.DisableFormatting);
    }

    /// <summary>
    /// Reads the whole list (request fields, Values and KeyValues); null when the document holds
    /// no CriteriaValueList or is not XML.
    /// </summary>
    public static void ReadKeyValues(string aXML, out CriteriaValueList aList)
    {
      aList = null;
      XElement lElem = Find(aXML, CRITERIA_VALUE_LIST);
      if (lElem == null)
        return;
      aList = new CriteriaValueList();
      aList.SetID = X.GetStr(lElem, "SetID");
      aList.ConnectionProfile = X.GetStr(lElem, "ConnectionProfile");
      aList.Argument = X.GetStr(lElem, "Argument");
      aList.Date = X.GetDate(lElem, "Date");
      aList.Instance = X.GetStr(lElem, "Instance");
      XElement lValues = lElem.Element("Values");
      if (lValues != null)
      {
        aList.Values = new List<string>();
        foreach (XElement lValue in lValues.Elements("Value"))
          aList.Values.Add(lValue.Value);
      }
      if (lElem.Element(KEY_VALUE) != null)
      {
        aList.KeyValues = new List<KeyValueString>();
        foreach (XElement lKV in lElem.Elements(KEY_VALUE))
          aList.KeyValues.Add(new KeyValueString(X.GetStr(lKV, "Key"), lKV.Value, X.GetStr(lKV, "AttributeName")));
      }
    }
    #endregion

    #region SGA graph argument
    public static string Write(SGAGraphArgument aArgument)
    {
      XElement lElem = new XElement(SGA_GRAPH_ARGUMENT);
      X.Attr(lElem, "SetID", aArgument.SetID);
      X.Attr(lElem, "ConnectionProfile", aArgument.ConnectionProfile);
      X.Attr(lElem, "Argument", aArgument.Argument);
      X.Attr(lElem, "Schema", aArgument.Schema);
      return lElem.ToString(SaveOptions.DisableFormatting);
    }

    public static void Read(string aXML, out SGAGraphArgument aArgument)
    {
      aArgument = null;
      XElement lElem = Find(aXML, SGA_GRAPH_ARGUMENT);
      if (lElem == null)
        return;
      aArgument = new SGAGraphArgument();
      aArgument.SetID = X.GetStr(lElem, "SetID");
      aArgument.ConnectionProfile = X.GetStr(lElem, "ConnectionProfile");
      aArgument.Argument = X.GetStr(lElem, "Argument");
      aArgument.Schema = X.GetStr(lElem, "Schema");
    }
    #endregion

    #region scan options
    /// <summary>
    /// &lt;Options SkipComment SkipDual MatchKeyWord NumOfSkipChar ContinChar/&gt;, also the form
    /// kept in the preferences.
    /// </summary>
    public static string Write(ScanOptions aOptions)
    {
      return ToXml(aOptions).ToString(SaveOptions.DisableFormatting);
    }

    public static XElement ToXml(ScanOptions aOptions)
    {
      XElement lElem = new XElement("Options");
      X.Attr(lElem, "SkipComment", aOptions.SkipComment);
      X.Attr(lElem, "SkipDual", aOptions.SkipDual);
      X.Attr(lElem, "MatchKeyWord", aOptions.MatchKeyWord);
      X.Attr(lElem, "NumOfSkipChar", aOptions.NumOfSkipChar);
      X.Attr(lElem, "ContinChar", aOptions.ContinChar);
      return lElem;
    }

    /// <summary>
    /// Reads the Options element at the reader; null options when there is none. A reader on
    /// text that is not XML throws XmlException.
    /// </summary>
    public static void Read(XmlReader aReader, out ScanOptions aOptions)
    {
      aReader.MoveToContent();
      XElement lElem = XElement.Load(aReader.ReadSubtree());
      lElem = lElem.Name == "Options" ? lElem : lElem.Element("Options");
      aOptions = ReadScanOptions(lElem);
    }

    public static ScanOptions ReadScanOptions(XElement aElem)
    {
      if (aElem == null)
        return null;
      ScanOptions lOptions = new ScanOptions();
      lOptions.SkipComment = X.GetBool(aElem, "SkipComment");
      lOptions.SkipDual = X.GetBool(aElem, "SkipDual");
      lOptions.MatchKeyWord = X.GetBool(aElem, "MatchKeyWord");
      lOptions.NumOfSkipChar = X.GetInt(aElem, "NumOfSkipChar", 0);
      lOptions.ContinChar = X.GetStr(aElem, "ContinChar");
      return lOptions;
    }
    #endregion

    #region DDL and tablespaces
    public static string WriteDDL(string aDDL)
    {
      return new XElement(DDL, aDDL ?? "").ToString(SaveOptions.DisableFormatting);
    }

    /// <summary>
    /// The object source text; null when the reply carries none.
    /// </summary>
    public static void ReadDDL(string aXML, out string aDDL)
    {
      XElement lElem = Find(aXML, DDL);
      aDDL = lElem == null ? null : lElem.Value;
    }

    public static string WriteTablespaces(IEnumerable<string> aNames)
    {
      XElement lElem = new XElement(TABLESPACES);
      foreach (string lName in aNames)
        lElem.Add(new XElement(TABLESPACE, lName));
      return lElem.ToString(SaveOptions.DisableFormatting);
    }

    /// <summary>
    /// The tablespace names in order; an empty list when the reply holds none.
    /// </summary>
    public static void ReadTablespaces(string aXML, out List<string> aList)
    {
      aList = new List<string>();
      XElement lElem = Find(aXML, TABLESPACES);
      if (lElem != null)
      {
        foreach (XElement lName in lElem.Elements(TABLESPACE))
          aList.Add(lName.Value);
      }
    }
    #endregion

    #region SQL handed over by other modules
    /// <summary>
    /// The older hand-over form: &lt;SQL&gt; elements whose text is the statement (optional REF
    /// attribute). An empty list when there is none or the text is not XML.
    /// </summary>
    public static void ReadOldCIAXML(string aXML, out List<ScannedSQL> aList)
    {
      aList = new List<ScannedSQL>();
      XElement lRoot = X.Parse(aXML);
      if (lRoot == null)
        return;
      foreach (XElement lSQL in lRoot.DescendantsAndSelf("SQL"))
      {
        if (!lSQL.HasElements && !string.IsNullOrWhiteSpace(lSQL.Value))
        {
          ScannedSQL lScanned = new ScannedSQL();
          lScanned.SQLText = lSQL.Value.Trim();
          lScanned.REF = X.GetInt(lSQL, "REF", 1);
          lScanned.Selected = true;
          aList.Add(lScanned);
        }
      }
    }

    /// <summary>
    /// The current hand-over form: the ScannedSQL elements a workload writes. An empty list when
    /// there is none or the text is not XML.
    /// </summary>
    public static void ReadNewCIAXML(string aXML, out List<ScannedSQL> aList)
    {
      aList = new List<ScannedSQL>();
      XElement lRoot = X.Parse(aXML);
      if (lRoot != null)
        aList.AddRange(ReadScannedSQLs(lRoot, true));
    }

    public static XElement ToXml(IEnumerable<ScannedSQL> aSQLs)
    {
      XElement lList = new XElement("ScannedSQLs");
      foreach (ScannedSQL lSQL in aSQLs)
      {
        XElement lElem = new XElement("ScannedSQL", new XElement("SQLText", lSQL.SQLText ?? ""));
        X.Attr(lElem, "id", lSQL.ID);
        X.Attr(lElem, "Selected", lSQL.Selected);
        X.Attr(lElem, "Line", lSQL.Line);
        X.Attr(lElem, "Column", lSQL.Column);
        X.Attr(lElem, "REF", lSQL.REF);
        X.Attr(lElem, "Source", lSQL.Source);
        X.Attr(lElem, "SourceType", lSQL.SourceType);
        X.Attr(lElem, "PathOrOwner", lSQL.PathOrOwner);
        X.Attr(lElem, "FileOrObject", lSQL.FileOrObject);
        lList.Add(lElem);
      }
      return lList;
    }

    /// <summary>
    /// The ScannedSQL elements under aElem (anywhere below it when aDeep).
    /// </summary>
    public static ScannedSQLs ReadScannedSQLs(XElement aElem, bool aDeep)
    {
      ScannedSQLs lList = new ScannedSQLs();
      foreach (XElement lElem in aDeep ? aElem.DescendantsAndSelf("ScannedSQL") : aElem.Elements("ScannedSQL"))
      {
        ScannedSQL lSQL = new ScannedSQL();
        lSQL.ID = X.GetStr(lElem, "id");
        lSQL.Selected = X.GetBool(lElem, "Selected");
        lSQL.SQLText = X.GetStr(lElem, "SQLText");
        lSQL.Line = X.GetInt(lElem, "Line", -1);
        lSQL.Column = X.GetInt(lElem, "Column", -1);
        lSQL.REF = X.GetInt(lElem, "REF", 1);
        lSQL.Source = X.GetStr(lElem, "Source");
        lSQL.SourceType = X.GetStr(lElem, "SourceType");
        lSQL.PathOrOwner = X.GetStr(lElem, "PathOrOwner");
        lSQL.FileOrObject = X.GetStr(lElem, "FileOrObject");
        lList.Add(lSQL);
      }
      return lList;
    }
    #endregion

    /// <summary>
    /// Selects the focused scanned SQL in the editor's text: Line and Column (1-based) give its
    /// start, its text its length; the editor scrolls to its start. Needs an editor built on a text box.
    /// </summary>
    public static void ScanUISQLHighlight(GridView aView, SQLTextEditorCtrl aEditor, FocusedRowChangedEventArgs e)
    {
      ScannedSQL lSQL = aView.GetRow(e.FocusedRowHandle) as ScannedSQL;
      TextBoxBase lBox = (object)aEditor.syeSQLText as TextBoxBase;
      if (lSQL == null || lBox == null || lSQL.Line < 1)
        return;
      string lText = lBox.Text;
      int lStart = 0;
      for (int lLine = 1; lLine < lSQL.Line && lStart >= 0; lLine++)
      {
        lStart = lText.IndexOf('\n', lStart);
        lStart = lStart < 0 ? -1 : lStart + 1;
      }
      if (lStart < 0)
        return;
      lStart = Math.Min(lText.Length, lStart + Math.Max(0, lSQL.Column - 1));
      int lLength = Math.Min(lText.Length - lStart, (lSQL.SQLText ?? "").Length);
      lBox.Select(lStart, 0);
      lBox.ScrollToCaret();
      lBox.Select(lStart, lLength);
    }

    private static XElement Find(string aXML, string aName)
    {
      XElement lRoot = X.Parse(aXML);
      if (lRoot == null)
        return null;
      foreach (XElement lElem in lRoot.DescendantsAndSelf(aName))
        return lElem;
      return null;
    }
  }
}
