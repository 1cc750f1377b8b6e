// Helper of the DevExpress stand-in: reads rows and field values from the data sources the grids and look-ups are given.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace DevExpress.Data
{
  /// <summary>
  /// Reads rows and fields. GetRows unwraps an IListSource, returns an IList as it is, copies other
  /// non-string enumerables and wraps anything else in an array, which is empty for null. A field
  /// is found as a DataRow column, then as a property cached per type, then as a dictionary key.
  /// Missing fields, DBNull, deleted or detached rows and failing getters read as null. SetValue
  /// writes null as DBNull and skips read-only properties and dictionaries.
  /// </summary>
  public static class ListSourceHelper
  {
    private static readonly Dictionary<Type, PropertyDescriptorCollection> FProperties = new Dictionary<Type, PropertyDescriptorCollection>();

    private static PropertyDescriptor FindProperty(object aRow, string aFieldName)
    {
      if (aRow is ICustomTypeDescriptor) return TypeDescriptor.GetProperties(aRow).Find(aFieldName, false);
      PropertyDescriptorCollection lProperties;
      lock (FProperties)
      {
        if (!FProperties.TryGetValue(aRow.GetType(), out lProperties)) FProperties[aRow.GetType()] = lProperties = TypeDescriptor.GetProperties(aRow.GetType());
      }
      return lProperties.Find(aFieldName, false);
    }

    /// <summary>The rows of aDataSource: DataTable/DataView rows as DataRowView, list items as they are.</summary>
    public static IList GetRows(object aDataSource)
    {
      if (aDataSource == null) return new object[0];
      var lListSource = aDataSource as IListSource;
      if (lListSource != null) aDataSource = lListSource.GetList();
      var lList = aDataSource as IList;
      if (lList != null) return lList;
      var lEnumerable = aDataSource as IEnumerable;
      if (lEnumerable != null && !(aDataSource is string))
      {
        var lRows = new List<object>();
        foreach (var lItem in lEnumerable) lRows.Add(lItem);
        return lRows;
      }
      return new object[] { aDataSource };
    }

    /// <summary>The value of field aFieldName of aRow (DataRowView/DataRow column, dictionary key or property), or null.</summary>
    public static object GetValue(object aRow, string aFieldName)
    {
      if (aRow == null || string.IsNullOrEmpty(aFieldName)) return null;
      var lRowView = aRow as DataRowView;
      if (lRowView != null) aRow = lRowView.Row;
      var lDataRow = aRow as DataRow;
      if (lDataRow != null)
      {
        if (!lDataRow.Table.Columns.Contains(aFieldName) || lDataRow.RowState == DataRowState.Deleted || lDataRow.RowState == DataRowState.Detached) return null;
        var lValue = lDataRow[aFieldName];
        return lValue is DBNull ? null : lValue;
      }
      var lProperty = FindProperty(aRow, aFieldName);
      if (lProperty != null)
      {
        try { return lProperty.GetValue(aRow); }
        catch (Exception) { return null; }
      }
      var lDictionary = aRow as IDictionary;
      if (lDictionary != null && lDictionary.Contains(aFieldName)) return lDictionary[aFieldName];
      return null;
    }

    /// <summary>Whether aRow has a field named aFieldName.</summary>
    public static bool HasField(object aRow, string aFieldName)
    {
      if (aRow == null || string.IsNullOrEmpty(aFieldName)) return false;
      var lRowView = aRow as DataRowView;
      if (lRowView != null) return lRowView.Row.Table.Columns.Contains(aFieldName);
      var lDataRow = aRow as DataRow;
      if (lDataRow != null) return lDataRow.Table.Columns.Contains(aFieldName);
      if (FindProperty(aRow, aFieldName) != null) return true;
      var lDictionary = aRow as IDictionary;
      return lDictionary != null && lDictionary.Contains(aFieldName);
    }

    /// <summary>Writes aValue to field aFieldName of aRow when it is writable.</summary>
    public static void SetValue(object aRow, string aFieldName, object aValue)
    {
      if (aRow == null || string.IsNullOrEmpty(aFieldName)) return;
      var lRowView = aRow as DataRowView;
      if (lRowView != null) aRow = lRowView.Row;
      var lDataRow = aRow as DataRow;
      if (lDataRow != null)
      {
        if (lDataRow.Table.Columns.Contains(aFieldName)) lDataRow[aFieldName] = aValue ?? DBNull.Value;
        return;
      }
      var lProperty = FindProperty(aRow, aFieldName);
      if (lProperty != null && !lProperty.IsReadOnly)
      {
        try { lProperty.SetValue(aRow, aValue); }
        catch (Exception) { }
      }
    }
  }
}
