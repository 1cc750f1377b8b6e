using System;
using System.Xml;
using System.Xml.Linq;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// An error the engine reports for a command, as the document &lt;Error&gt;&lt;ErrorMessage&gt;text&lt;/ErrorMessage&gt;&lt;/Error&gt;.
  /// </summary>
  public class TNonDispatchCOMError : Exception
  {
    private const string Z_ErrorMessage = "ErrorMessage";
    private string FMessage = string.Empty;

    public TNonDispatchCOMError()
    {
    }

    public override string Message
    {
      get { return FMessage; }
    }

    /// <summary>
    /// True when aXML is an error document; its text becomes Message.
    /// </summary>
    public bool loadXML(string aXML)
    {
      if (TXMLOperator.RootName(aXML) != TXMLOperator.Z_Error)
        return false;
      try
      {
        XElement lRoot = XElement.Parse(aXML);
        XElement lText = lRoot.Element(Z_ErrorMessage);
        FMessage = lText != null ? lText.Value : lRoot.Value;
        return true;
      }
      catch (XmlException)
      {
        return false;
      }
    }

    /// <summary>
    /// The error document for aMessage.
    /// </summary>
    public static string ToXML(string aMessage)
    {
      return new XElement(TXMLOperator.Z_Error, new XElement(Z_ErrorMessage, aMessage ?? string.Empty)).ToString(SaveOptions.DisableFormatting);
    }
  }
}
