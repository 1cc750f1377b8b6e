using System.Xml.Linq;

namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// Builds the information of one statement that ucHtmlSQLInfo shows: how it was classified, what was converted
  /// and its text before the conversion.
  /// </summary>
  public static class HTMLInfo
  {
    public static string SQLInfoToXMLs(HTMLFilePrefix aPrefix, int aSQLID, string aClassification, string aConversions, string aSQLTextBeforeConversion, object aExtra)
    {
      XElement lInfo = Blank(aPrefix, aSQLID.ToString());
      Add(lInfo, "Classification", aClassification);
      Add(lInfo, "Conversions", aConversions);
      Add(lInfo, "SQLTextBeforeConversion", aSQLTextBeforeConversion);
      Add(lInfo, "Other", aExtra == null ? null : aExtra.ToString());
      return lInfo.ToString(SaveOptions.DisableFormatting);
    }

    /// <summary>
    /// The information of a statement that has none (aSQLID null: no statement chosen).
    /// </summary>
    public static string BlankSQLInformation(HTMLFilePrefix aPrefix, string aSQLID)
    {
      return Blank(aPrefix, aSQLID).ToString(SaveOptions.DisableFormatting);
    }

    private static XElement Blank(HTMLFilePrefix aPrefix, string aSQLID)
    {
      XElement lInfo = new XElement("SQLInformation", new XAttribute("Prefix", aPrefix.ToString()));
      if (aSQLID != null)
      {
        lInfo.Add(new XAttribute("SQLID", aSQLID));
      }
      return lInfo;
    }

    private static void Add(XElement aInfo, string aName, string aValue)
    {
      if (!string.IsNullOrEmpty(aValue))
      {
        aInfo.Add(new XElement(aName, aValue));
      }
    }
  }
}
