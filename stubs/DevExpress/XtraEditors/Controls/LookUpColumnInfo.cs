// Stand-in for DevExpress XtraEditors.Controls' LookUpColumnInfo(Collection): the columns a look-up edit lists.
using System.Collections;

namespace DevExpress.XtraEditors.Controls
{
  /// <summary>
  /// A look-up column; given only a field name, it uses that name as its caption.
  /// </summary>
  public class LookUpColumnInfo
  {
    public LookUpColumnInfo() { }
    public LookUpColumnInfo(string aFieldName) : this(aFieldName, aFieldName) { }
    public LookUpColumnInfo(string aFieldName, string aCaption) { FieldName = aFieldName; Caption = aCaption; }
    public string FieldName { get; set; }
    public string Caption { get; set; }
    public bool Visible { get; set; } = true;
    public int Width { get; set; } = 20;
  }
}
