using System.Collections.Generic;
using DevExpress.XtraEditors;

namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// Moves criteria values in and out of combo boxes. A combo box shows its placeholder text (e.g. "(Default)",
  /// kept in its Tag) for an empty criterion; the placeholder means "no filter".
  /// </summary>
  public static class CriteriaUtil
  {
    /// <summary>
    /// Shows aValue, or the placeholder aDefault when aValue is empty.
    /// </summary>
    public static void CriteriaToComboValue(ComboBoxEdit aCombo, string aValue, string aDefault)
    {
      aCombo.Tag = aDefault;
      aCombo.EditValue = string.IsNullOrEmpty(aValue) ? aDefault : aValue;
    }

    /// <summary>
    /// The criterion the combo box holds: its trimmed text, null for an empty one; aPlaceholderIsEmpty: the
    /// placeholder counts as empty.
    /// </summary>
    public static string ComboValueToCriteria(ComboBoxEdit aCombo, bool aPlaceholderIsEmpty)
    {
      string lValue = aCombo.EditValue == null ? null : aCombo.EditValue.ToString().Trim();
      if (string.IsNullOrEmpty(lValue) || (aPlaceholderIsEmpty && lValue == aCombo.Tag as string))
      {
        return null;
      }
      return lValue;
    }

    /// <summary>
    /// Replaces the drop-down list with aValues (after the placeholder when aWithPlaceholder); the shown value stays.
    /// </summary>
    public static void RefillCombo(ComboBoxEdit aCombo, List<string> aValues, bool aWithPlaceholder)
    {
      aCombo.Properties.Items.Clear();
      if (aWithPlaceholder && aCombo.Tag is string)
      {
        aCombo.Properties.Items.Add(aCombo.Tag);
      }
      foreach (string lValue in aValues ?? new List<string>())
      {
        aCombo.Properties.Items.Add(lValue);
      }
    }
  }
}
