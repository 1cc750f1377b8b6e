namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// Database object types whose source text can be scanned for SQL.
  /// </summary>
  public enum TScannableObjectTypes
  {
    None,
    Procedure,
    Function,
    Package,
    PackageBody,
    Trigger,
    View
  }
}
