// Stand-in for Actipro Drawing's WindowsColorSchemeType: the colour scheme a renderer follows.
namespace ActiproSoftware.Drawing
{
  public enum WindowsColorSchemeType
  {
    None,
    WindowsClassic,
    WindowsDefault,
    HomeStead,
    Metallic
  }
}
