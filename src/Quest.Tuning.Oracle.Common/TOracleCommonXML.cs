using System.Xml;

namespace Quest.Tuning.Oracle.Common
{
  public static class TOracleCommonXML
  {
    /// <summary>
    /// Settings for reading engine XML: no DTDs, no whitespace or comment nodes.
    /// </summary>
    public static XmlReaderSettings ReaderSettings
    {
      get
      {
        XmlReaderSettings lSettings = new XmlReaderSettings();
        lSettings.DtdProcessing = DtdProcessing.Prohibit;
        lSettings.XmlResolver = null;
        lSettings.IgnoreWhitespace = true;
        lSettings.IgnoreComments = true;
        return lSettings;
      }
    }
  }
}
