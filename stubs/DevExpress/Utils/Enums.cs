// Stand-in for DevExpress Utils' small enums (alignment, wrapping, format kinds, tool tip kinds).
namespace DevExpress.Utils
{
  public enum DefaultBoolean { True, False, Default }
  public enum HorzAlignment { Default, Near, Center, Far }
  public enum VertAlignment { Default, Top, Center, Bottom }
  public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
  public enum WordWrap { Default, Wrap, NoWrap }
  public enum FormatType { None, Numeric, DateTime, Custom }
  public enum ToolTipType { Default, Standard, SuperTip }
}
