using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// Screen state kept for this session: under each key, named values, or named properties of a control.
  /// </summary>
  public static class UIStore
  {
    private static readonly Dictionary<string, Dictionary<string, object>> FStore = new Dictionary<string, Dictionary<string, object>>();

    public static bool Exist(string aKey)
    {
      return FStore.ContainsKey(aKey);
    }

    /// <summary>
    /// The value kept under aKey (the first, if there are several), or null.
    /// </summary>
    public static object GetValue(string aKey)
    {
      Dictionary<string, object> lValues;
      if (FStore.TryGetValue(aKey, out lValues))
      {
        foreach (object lValue in lValues.Values)
          return lValue;
      }
      return null;
    }

    /// <summary>
    /// Puts the properties kept under aKey back on aControl.
    /// </summary>
    public static void GetValue(string aKey, Control aControl)
    {
      Dictionary<string, object> lValues;
      if (!FStore.TryGetValue(aKey, out lValues))
        return;
      foreach (KeyValuePair<string, object> lValue in lValues)
      {
        PropertyInfo lProperty = aControl.GetType().GetProperty(lValue.Key);
        if (lProperty != null && lProperty.CanWrite)
          lProperty.SetValue(aControl, lValue.Value, null);
      }
    }

    public static void Merge(string aKey, string aName, object aValue)
    {
      Dictionary<string, object> lValues;
      if (!FStore.TryGetValue(aKey, out lValues))
        FStore[aKey] = lValues = new Dictionary<string, object>();
      lValues[aName] = aValue;
    }

    /// <summary>
    /// Keeps aControl's property aName under aKey.
    /// </summary>
    public static void Merge(string aKey, Control aControl, string aName)
    {
      PropertyInfo lProperty = aControl.GetType().GetProperty(aName);
      if (lProperty != null && lProperty.CanRead)
        Merge(aKey, aName, lProperty.GetValue(aControl, null));
    }

    public static void Remove(string aKey)
    {
      FStore.Remove(aKey);
    }
  }
}
