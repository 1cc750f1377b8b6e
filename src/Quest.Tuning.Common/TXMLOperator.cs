using System.IO;
using System.Xml;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// The message kinds between controller and engine, told apart by the root element:
  /// &lt;Error&gt; an error document (TNonDispatchCOMError), &lt;Warning&gt; a soft-filter warning, &lt;Abort/&gt; and
  /// &lt;Pause/&gt; the end of an aborted or paused command; any other document is content.
  /// The controller wraps a running command's XML in &lt;Abort&gt;, &lt;Pause&gt; or &lt;Linkup&gt; to stop it or to
  /// receive its further messages.
  /// </summary>
  public static class TXMLOperator
  {
    public const string Z_Error = "Error";
    public const string Z_Warning = "Warning";
    public const string Z_Abort = "Abort";
    public const string Z_Pause = "Pause";
    public const string Z_Linkup = "Linkup";

    public static TMessageType getMessageType(string aXML)
    {
      switch (RootName(aXML))
      {
        case null:
          return TMessageType.IDOfUnknownMessage;
        case Z_Warning:
          return TMessageType.IDOfSoftFilterWarning;
        case Z_Abort:
          return TMessageType.IDOfAbortMessage;
        case Z_Pause:
          return TMessageType.IDOfPauseMessage;
        default:
          return TMessageType.IDOfCOMErrorMessage;
      }
    }

    /// <summary>
    /// aXML inside an element named aName.
    /// </summary>
    public static string Envelope(string aName, string aXML)
    {
      return "<" + aName + ">" + aXML + "</" + aName + ">";
    }

    /// <summary>
    /// Name of the document's root element, or null when aXML is not XML.
    /// </summary>
    public static string RootName(string aXML)
    {
      if (string.IsNullOrEmpty(aXML))
        return null;
      try
      {
        using (XmlReader lReader = XmlReader.Create(new StringReader(aXML), new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }))
        {
          return lReader.MoveToContent() == XmlNodeType.Element ? lReader.LocalName : null;
        }
      }
      catch (XmlException)
      {
        return null;
      }
    }
  }
}
