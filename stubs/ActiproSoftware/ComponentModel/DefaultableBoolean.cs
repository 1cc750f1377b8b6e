// Stand-in for Actipro's ComponentModel.DefaultableBoolean: a tri-state flag (default/true/false).
namespace ActiproSoftware.ComponentModel
{
  public enum DefaultableBoolean
  {
    Default,
    True,
    False
  }
}
