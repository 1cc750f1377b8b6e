// Stand-in for DevExpress XtraEditors.Controls' EditorButton and its collection (the buttons of a button editor).
using System;
using System.Collections;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
  public class EditorButton
  {
    public EditorButton() : this(ButtonPredefines.Ellipsis) { }
    public EditorButton(ButtonPredefines aKind) { Kind = aKind; }
    /// <summary>
    /// This stub ignores aImageLocation and aEnableImageTransparency, unlike DevExpress, which
    /// applies them to the button's image.
    /// </summary>
    public EditorButton(ButtonPredefines aKind, string aCaption, int aWidth, bool aEnabled, bool aVisible, bool aIsLeft,
      ImageLocation aImageLocation, Image aImage, KeyShortcut aShortcut, SerializableAppearanceObject aAppearance, string aToolTip,
      object aTag, SuperToolTip aSuperTip, bool aEnableImageTransparency) : this(aKind)
    {
      Caption = aCaption; Width = aWidth; Enabled = aEnabled; Visible = aVisible; IsLeft = aIsLeft; Image = aImage;
      Shortcut = aShortcut; ToolTip = aToolTip; Tag = aTag; SuperTip = aSuperTip;
      if (aAppearance != null) Appearance.Assign(aAppearance);
    }

    public ButtonPredefines Kind { get; set; }
    public string Caption { get; set; } = "";
    public int Width { get; set; } = -1;
    public bool Enabled { get; set; } = true;
    public bool Visible { get; set; } = true;
    public bool IsLeft { get; set; }
    public Image Image { get; set; }
    public KeyShortcut Shortcut { get; set; }
    public string ToolTip { get; set; }
    public object Tag { get; set; }
    public SuperToolTip SuperTip { get; set; }
    public AppearanceObject Appearance { get; } = new AppearanceObject();
  }
}
