// Stand-in for DevExpress XtraEditors.Repository's RepositoryItemTextEdit: the settings of a TextEdit (null text, password char, formats).
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
  public class RepositoryItemTextEdit : RepositoryItem
  {
    private char FPasswordChar;
    private string FNullText = "";
    public MaskProperties Mask { get; } = new MaskProperties();
    public string NullText { get { return FNullText; } set { FNullText = value ?? ""; OnPropertiesChanged(); } }
    public char PasswordChar { get { return FPasswordChar; } set { FPasswordChar = value; OnPropertiesChanged(); } }
    public int MaxLength { get; set; }
    public FormatInfo DisplayFormat { get; } = new FormatInfo();
    public FormatInfo EditFormat { get; } = new FormatInfo();

    public override string GetDisplayText(object aValue)
    {
      if (aValue == null || aValue is DBNull) return NullText;
      // Mask.UseMaskAsDisplayFormat is ignored here, unlike DevExpress, where that setting makes
      // the edit mask format the display text.
      return DisplayFormat.FormatType != FormatType.None ? DisplayFormat.GetDisplayText(aValue) : base.GetDisplayText(aValue);
    }
  }
}
