using DevExpress.XtraEditors;

namespace Quest.Tuning.Common.DevExpressCtrls
{
  /// <summary>
  /// The program's image combo box.
  /// </summary>
  public class DevExpressImageComboBoxEdit : ImageComboBoxEdit
  {
  }
}
