using System;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// A displayed key with its value and the attribute (column) name it came from.
  /// </summary>
  public class KeyValueString
  {
    public KeyValueString(string aKey, object aValue, string aAttributeName)
    {
      Key = aKey;
      Value = aValue;
      AttributeName = aAttributeName;
    }

    public string Key { get; set; }
    public object Value { get; set; }
    public string AttributeName { get; set; }

    public static Comparison<KeyValueString> CompareKeyAscending = (a, b) => string.Compare(a.Key, b.Key, StringComparison.CurrentCulture);
  }
}
