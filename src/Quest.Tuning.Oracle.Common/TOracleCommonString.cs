using System;
using System.Text.RegularExpressions;

namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// Display texts of statement and object types, as Oracle writes them ("SELECT", "PACKAGE BODY").
  /// </summary>
  public static class TOracleCommonString
  {
    public static string ToDisplayText(this TSQLStatementType a)
    {
      return a.ToString().ToUpperInvariant();
    }

    public static string ToDisplayText(this TScannableObjectTypes a)
    {
      return a == TScannableObjectTypes.None ? string.Empty : Regex.Replace(a.ToString(), "(?<=[a-z])(?=[A-Z])", " ").ToUpperInvariant();
    }

    /// <summary>
    /// "PACKAGE BODY", "package_body" or "PackageBody" give PackageBody; unknown text gives None.
    /// </summary>
    public static TScannableObjectTypes ToTScannableObjectTypes(this string a)
    {
      TScannableObjectTypes lType;
      string lName = (a ?? string.Empty).Replace(" ", string.Empty).Replace("_", string.Empty);
      return Enum.TryParse(lName, true, out lType) ? lType : TScannableObjectTypes.None;
    }
  }
}
