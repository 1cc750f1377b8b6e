// Stand-in for DevExpress XtraEditors.Mask's MaskProperties: the edit mask, used as a display format for numbers.
namespace DevExpress.XtraEditors.Mask
{
  public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

  public class MaskProperties
  {
    public string EditMask { get; set; } = "";
    public bool UseMaskAsDisplayFormat { get; set; }
    public MaskType MaskType { get; set; }
  }
}
