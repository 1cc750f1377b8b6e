// Stand-in for DevExpress XtraEditors.Controls' enums (borders, editor button kinds, text edit styles, popup close modes).
namespace DevExpress.XtraEditors.Controls
{
  public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
  public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, Undo, Redo, OK, Plus, Minus, Delete, Search, Clear, DropDown, SpinUp, SpinDown, SpinLeft, SpinRight }
  public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
  public enum PopupCloseMode { Normal, Cancel, Immediate, CloseUpKey, ButtonClick }
}
