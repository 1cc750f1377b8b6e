using System;
using System.Resources;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// The program's look-up editor: its list's columns can be kept as a shared layout (LayoutFileName) that other
  /// screens showing the same list reuse; the list can be kept at least as wide as the editor.
  /// </summary>
  public class DevExpressLookUpEdit : LookUpEdit
  {
    private bool FLayoutLoaded;

    public DevExpressLookUpEdit()
    {
      QueryPopUp += (s, e) => LoadLayout();
      Closed += (s, e) => SaveLayout();
    }

    public bool AutoSetPopupFormMinWidth { get; set; }
    public string LayoutFileName { get; set; }
    public bool UseLayout { get; set; } = true;
    public ResourceManager LayoutResourceManager { get; set; }

    private bool HasLayout
    {
      get { return UseLayout && !string.IsNullOrEmpty(LayoutFileName); }
    }

    private void LoadLayout()
    {
      if (AutoSetPopupFormMinWidth && Properties.PopupFormMinSize.Width < Width)
        Properties.PopupFormMinSize = new System.Drawing.Size(Width, Properties.PopupFormMinSize.Height);
      if (FLayoutLoaded || !HasLayout)
        return;
      FLayoutLoaded = true;
      SaveLoadLayout.LoadLookUpColumns(LayoutResourceManager, Properties.Columns, LayoutFileName);
    }

    private void SaveLayout()
    {
      if (HasLayout)
        SaveLoadLayout.SaveLookUpColumns(Properties.Columns, LayoutFileName);
    }
  }
}
