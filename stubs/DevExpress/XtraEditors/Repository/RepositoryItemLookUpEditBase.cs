// Stand-in for DevExpress XtraEditors.Repository's RepositoryItemLookUpEditBase: the data source and display/value members of a look-up editor.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
  public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
  {
    private object FDataSource;
    private string FDisplayMember = "";
    private string FValueMember = "";
    public object DataSource { get { return FDataSource; } set { FDataSource = value; OnPropertiesChanged(); } }
    public string DisplayMember { get { return FDisplayMember; } set { FDisplayMember = value ?? ""; OnPropertiesChanged(); } }
    public string ValueMember { get { return FValueMember; } set { FValueMember = value ?? ""; OnPropertiesChanged(); } }

    /// <summary>The rows of the data source as (value, display text) pairs.</summary>
    public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<object, string>> GetItems()
    {
      var lItems = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<object, string>>();
      foreach (var lRow in DevExpress.Data.ListSourceHelper.GetRows(FDataSource))
      {
        object lValue = string.IsNullOrEmpty(FValueMember) ? lRow : DevExpress.Data.ListSourceHelper.GetValue(lRow, FValueMember);
        object lDisplay = string.IsNullOrEmpty(FDisplayMember) ? lValue : DevExpress.Data.ListSourceHelper.GetValue(lRow, FDisplayMember);
        lItems.Add(new System.Collections.Generic.KeyValuePair<object, string>(lValue, lDisplay == null || lDisplay is DBNull ? "" : Convert.ToString(lDisplay)));
      }
      return lItems;
    }

    public override string GetDisplayText(object aValue)
    {
      foreach (var lItem in GetItems()) if (ValuesEqual(lItem.Key, aValue)) return lItem.Value;
      return aValue == null || aValue is DBNull ? NullText : "";
    }

    internal static bool ValuesEqual(object aLeft, object aRight)
    {
      if (aLeft is DBNull) aLeft = null;
      if (aRight is DBNull) aRight = null;
      if (object.Equals(aLeft, aRight)) return true;
      return aLeft != null && aRight != null && Convert.ToString(aLeft) == Convert.ToString(aRight);
    }
  }
}
