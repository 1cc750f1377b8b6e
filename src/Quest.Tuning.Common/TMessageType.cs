namespace Quest.Tuning.Common
{
  /// <summary>
  /// Kind of an engine message, from TXMLOperator.getMessageType. IDOfCOMErrorMessage is any ordinary message:
  /// content, or an error document (TNonDispatchCOMError.loadXML tells which). IDOfUnknownMessage is text that is not XML.
  /// </summary>
  public enum TMessageType
  {
    IDOfUnknownMessage,
    IDOfCOMErrorMessage,
    IDOfSoftFilterWarning,
    IDOfAbortMessage,
    IDOfPauseMessage
  }
}
