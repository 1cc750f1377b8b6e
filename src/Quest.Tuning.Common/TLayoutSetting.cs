using System.Resources;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// Where a control keeps the layout of a grid it shows (see SaveLoadLayout): the file's name and the resources
  /// holding its default.
  /// </summary>
  public class TLayoutSetting
  {
    public TLoadLayoutType LoadLayoutType { get; set; }
    public string LayoutFileName { get; set; }
    public bool UseLayout { get; set; } = true;
    public ResourceManager LayoutResourceManager { get; set; }
  }
}
