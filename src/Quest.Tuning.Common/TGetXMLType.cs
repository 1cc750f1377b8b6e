namespace Quest.Tuning.Common
{
  /// <summary>
  /// What a controller builds command XML for; fortransfer is the XML sent to the engine.
  /// </summary>
  public enum TGetXMLType
  {
    fortransfer
  }
}
