/*
 * Extends the DevExpress hyperlink editor with its own underline, parent-colour background and
 * ellipsis-only tool tip. Mouse enter and leave toggle a hover flag and repaint. OnPaint draws the
 * underline under the measured link text when the style asks for it or while the pointer is over
 * the link. OnMouseEnter decides each time whether a private ToolTip shows the stored text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// The program's link: underlined always (FontLineStyle.Underline) or while the pointer is over it; on a transparent
  /// background it can take its parent's colour; its tool tip can be kept for when the text is cut short.
  /// </summary>
  public class DevExpressHyperLinkEdit : HyperLinkEdit
  {
    private TFontLineStyle FFontLineStyle = TFontLineStyle.None;
    private bool FHot;
    private string FToolTip = string.Empty;
    /// <summary>
    /// Created on the first hover that needs it and reused afterwards.
    /// </summary>
    private ToolTip FEllipsisTip;

    public DevExpressHyperLinkEdit()
    {
    }

    public DevExpressHyperLinkEdit(IContainer aContainer)
      : this()
    {
      if (aContainer != null)
        aContainer.Add(this);
    }

    public TFontLineStyle FontLineStyle
    {
      get { return FFontLineStyle; }
      set { FFontLineStyle = value; Invalidate(); }
    }

    /// <summary>
    /// With a transparent back colour, paints the parent's colour behind the text.
    /// </summary>
    public bool UseParentColorIfTransparent { get; set; }

    /// <summary>
    /// Shows ToolTip only while the text does not fit.
    /// </summary>
    public bool ToolTipOnlyWhenTextEllipsis { get; set; }

    public new string ToolTip
    {
      get { return FToolTip; }
      set
      {
        FToolTip = value ?? string.Empty;
        // ToolTipOnlyWhenTextEllipsis and ShowToolTips are read only here, so they must be set
        // before ToolTip for the base tool tip to match them.
        base.ToolTip = ToolTipOnlyWhenTextEllipsis || !ShowToolTips ? string.Empty : FToolTip;
      }
    }

    private bool TextFits()
    {
      Font lFont = Properties.Appearance.GetFont(Font);
      // Compares only widths: the measured link text against the client width.
      return TextRenderer.MeasureText(LinkText ?? string.Empty, lFont).Width <= ClientSize.Width;
    }

    protected override void OnMouseEnter(EventArgs e)
    {
      base.OnMouseEnter(e);
      FHot = true;
      Invalidate();
      // Decided afresh on every enter, so a resize between hovers is taken into account; otherwise
      // any earlier ellipsis tip is cleared.
      if (ToolTipOnlyWhenTextEllipsis && FToolTip.Length > 0 && !TextFits())
      {
        if (FEllipsisTip == null)
          FEllipsisTip = new ToolTip();
        FEllipsisTip.SetToolTip(this, FToolTip);
      }
      else if (FEllipsisTip != null)
        FEllipsisTip.SetToolTip(this, null);
    }

    protected override void OnMouseLeave(EventArgs e)
    {
      base.OnMouseLeave(e);
      FHot = false;
      Invalidate();
    }

    protected override void OnPaintBackground(PaintEventArgs e)
    {
      // Any alpha below 255 counts as transparent, partly transparent colours included.
      if (UseParentColorIfTransparent && BackColor.A < 255 && Parent != null)
      {
        using (SolidBrush lBrush = new SolidBrush(Parent.BackColor))
          e.Graphics.FillRectangle(lBrush, ClientRectangle);
        return;
      }
      base.OnPaintBackground(e);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      if (FFontLineStyle != TFontLineStyle.Underline && !FHot)
        return;
      Font lFont = Properties.Appearance.GetFont(Font);
      Size lText = TextRenderer.MeasureText(e.Graphics, LinkText ?? string.Empty, lFont, ClientSize, TextFormatFlags.NoPadding | TextFormatFlags.SingleLine);
      if (lText.Width <= 0)
        return;
      int lLeft = 1;
      // Near alignment starts at 1; e.g. a client 100 wide and text 60 wide give 20 when centred
      // and 39 when far.
      if (Properties.Appearance.TextOptions.HAlignment == DevExpress.Utils.HorzAlignment.Center)
        lLeft = (ClientSize.Width - lText.Width) / 2;
      else if (Properties.Appearance.TextOptions.HAlignment == DevExpress.Utils.HorzAlignment.Far)
        lLeft = ClientSize.Width - lText.Width - 1;
      // Sits just below the vertically centred text: height 20 and font 13 give min(19, 15) = 15.
      int lY = Math.Min(ClientSize.Height - 1, (ClientSize.Height + lFont.Height) / 2 - 1);
      // Both ends of the line are clamped inside the client area.
      using (Pen lPen = new Pen(LinkColor))
        e.Graphics.DrawLine(lPen, Math.Max(0, lLeft), lY, Math.Min(ClientSize.Width - 1, lLeft + lText.Width), lY);
    }
  }
}
