// Stand-in for DevExpress XtraEditors' BaseControl: a WinForms Control with look-and-feel, tool tip and super tip.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
  public class BaseControl : Control
  {
    private static ToolTip FSharedToolTip;
    private string FToolTip = "";
    private SuperToolTip FSuperTip;

    public BaseControl()
    {
      SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
    }

    public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    public bool ShowToolTips { get; set; } = true;
    public ToolTipController ToolTipController { get; set; }
    public string ToolTip { get { return FToolTip; } set { FToolTip = value ?? ""; UpdateToolTip(this, FToolTip, FSuperTip); } }
    public SuperToolTip SuperTip { get { return FSuperTip; } set { FSuperTip = value; UpdateToolTip(this, FToolTip, FSuperTip); } }

    /// <summary>Gives aControl (and its inner controls) the tool tip text, or the super tip's text.</summary>
    internal static void UpdateToolTip(Control aControl, string aText, SuperToolTip aSuperTip)
    {
      if (FSharedToolTip == null) FSharedToolTip = new ToolTip();
      var lText = !string.IsNullOrEmpty(aText) ? aText : aSuperTip?.ToString();
      FSharedToolTip.SetToolTip(aControl, lText);
      foreach (Control lChild in aControl.Controls) FSharedToolTip.SetToolTip(lChild, lText);
    }

    /// <summary>Copies the colours and font an appearance sets onto aControl.</summary>
    internal static void ApplyAppearance(Control aControl, AppearanceObject aAppearance)
    {
      if (aAppearance.HasBackColor)
      {
        try { aControl.BackColor = aAppearance.BackColor; }
        catch (System.ArgumentException) { }
      }
      if (aAppearance.HasForeColor) aControl.ForeColor = aAppearance.ForeColor;
      if (aAppearance.HasFont) aControl.Font = aAppearance.Font;
    }

    /// <summary>The tool tip text is re-read when the super tip's items are filled after it was assigned.</summary>
    protected override void OnMouseEnter(System.EventArgs e)
    {
      if (FSuperTip != null && string.IsNullOrEmpty(FToolTip)) UpdateToolTip(this, FToolTip, FSuperTip);
      base.OnMouseEnter(e);
    }
  }

  public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }

  public enum ImageLocation { Default, MiddleCenter, MiddleLeft, MiddleRight, TopCenter, TopLeft, TopRight, BottomCenter, BottomLeft, BottomRight }

  public enum SplitPanelVisibility { Both, Panel1, Panel2 }

  public enum SplitFixedPanel { None, Panel1, Panel2 }
}
