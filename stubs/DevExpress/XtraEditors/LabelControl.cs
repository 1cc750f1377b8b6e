// Stand-in for DevExpress XtraEditors' LabelControl: a WinForms Label that sizes to its text and takes its Appearance.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
  public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

  public class LabelControl : Label
  {
    private string FToolTip = "";
    private SuperToolTip FSuperTip;
    private LabelAutoSizeMode FAutoSizeMode;

    public LabelControl()
    {
      AutoSize = true;
      BackColor = Color.Transparent;
      Appearance.Changed += (s, e) => { BaseControl.ApplyAppearance(this, Appearance); ApplyTextOptions(); };
    }

    public AppearanceObject Appearance { get; } = new AppearanceObject();
    public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    public ImageAlignToText ImageAlignToText { get; set; }
    public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
    public bool ShowToolTips { get; set; } = true;
    public string ToolTip { get { return FToolTip; } set { FToolTip = value ?? ""; BaseControl.UpdateToolTip(this, FToolTip, FSuperTip); } }
    public SuperToolTip SuperTip { get { return FSuperTip; } set { FSuperTip = value; BaseControl.UpdateToolTip(this, FToolTip, FSuperTip); } }

    public LabelAutoSizeMode AutoSizeMode
    {
      get { return FAutoSizeMode; }
      set { FAutoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None; }
    }

    /// <summary>
    /// A label that cuts its text with an ellipsis keeps it on one line, as wide as MaximumSize lets it (unless it sizes
    /// vertically), and a pixel higher than Mono measures the line, which would clip the underscores below it; other
    /// labels wrap at MaximumSize, as the layouts expect.
    /// </summary>
    public override Size GetPreferredSize(Size aProposedSize)
    {
      if (!AutoEllipsis || FAutoSizeMode == LabelAutoSizeMode.Vertical)
        return base.GetPreferredSize(aProposedSize);
      Size lSize = base.GetPreferredSize(Size.Empty);
      return new Size(MaximumSize.Width > 0 ? Math.Min(lSize.Width, MaximumSize.Width) : lSize.Width, lSize.Height + 1);
    }

    private void ApplyTextOptions()
    {
      var lOptions = Appearance.TextOptions;
      var lVertical = lOptions.VAlignment == VertAlignment.Top ? 0 : lOptions.VAlignment == VertAlignment.Bottom ? 2 : 1;
      var lHorizontal = lOptions.HAlignment == HorzAlignment.Far ? 2 : lOptions.HAlignment == HorzAlignment.Center ? 1 : 0;
      TextAlign = (ContentAlignment)(1 << (lVertical * 4 + lHorizontal));
      if (lOptions.Trimming == Trimming.EllipsisCharacter) AutoEllipsis = true;
    }
  }
}
