// Stand-in for DevExpress XtraReports' XRControl: a report element (a Component) with bounds in hundredths of
// an inch, appearance inherited from its parent, child controls, and BeforePrint/AfterPrint events raised while
// the report's document is created.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
  public class XRControl : Component
  {
    private XRControlCollection FControls;
    private RectangleF FBounds;
    private Font FFont;
    private Color FForeColor = Color.Empty;
    private Color FBackColor = Color.Empty;
    private Color FBorderColor = Color.Empty;
    private BorderSide? FBorders;
    private StylePriority FStylePriority;
    private string FText = string.Empty;

    public XRControl()
    {
      Visible = true;
      BorderWidth = 1;
      FBounds = new RectangleF(PointF.Empty, DefaultSizeF);
    }

    protected virtual SizeF DefaultSizeF
    {
      get { return new SizeF(100, 23); }
    }

    protected virtual XRControlCollection CreateControls()
    {
      return new XRControlCollection(this);
    }

    public string Name { get; set; }
    public object Tag { get; set; }
    public bool Visible { get; set; }
    public bool KeepTogether { get; set; }
    public VerticalAnchorStyles AnchorVertical { get; set; }
    public ValueSuppressType ProcessNullValues { get; set; }
    public TextAlignment TextAlignment { get; set; }
    public PaddingInfo Padding { get; set; }
    public float BorderWidth { get; set; }

    public virtual string Text
    {
      get { return FText; }
      set { FText = value ?? string.Empty; }
    }

    public XRControl Parent { get; internal set; }

    public XRControlCollection Controls
    {
      get
      {
        if (FControls == null)
          FControls = CreateControls();
        return FControls;
      }
    }

    internal bool HasControls
    {
      get { return FControls != null && FControls.Count > 0; }
    }

    public XtraReport RootReport
    {
      get
      {
        XRControl lControl = this;
        while (lControl.Parent != null)
          lControl = lControl.Parent;
        return lControl as XtraReport;
      }
    }

    public StylePriority StylePriority
    {
      get { return FStylePriority ?? (FStylePriority = new StylePriority()); }
    }

    public virtual Font Font
    {
      get { return FFont ?? (Parent != null ? Parent.Font : XtraReport.DefaultReportFont); }
      set { FFont = value; }
    }

    public Color ForeColor
    {
      get { return !FForeColor.IsEmpty ? FForeColor : Parent != null ? Parent.ForeColor : Color.Black; }
      set { FForeColor = value; }
    }

    public Color BackColor
    {
      get { return !FBackColor.IsEmpty ? FBackColor : Parent != null && !(Parent is Band) ? Parent.BackColor : Color.Transparent; }
      set { FBackColor = value; }
    }

    public Color BorderColor
    {
      get { return !FBorderColor.IsEmpty ? FBorderColor : Parent != null ? Parent.BorderColor : Color.Black; }
      set { FBorderColor = value; }
    }

    public BorderSide Borders
    {
      get { return FBorders ?? BorderSide.None; }
      set { FBorders = value; }
    }

    #region Bounds (hundredths of an inch)

    public RectangleF BoundsF
    {
      get { return FBounds; }
      set { FBounds = value; }
    }

    public Rectangle Bounds
    {
      get { return Rectangle.Round(FBounds); }
      set { FBounds = value; }
    }

    public PointF LocationF
    {
      get { return FBounds.Location; }
      set { FBounds.Location = value; }
    }

    /// <summary>LocationF as the report designer's resources store it.</summary>
    public PointFloat LocationFloat
    {
      get { return LocationF; }
      set { LocationF = value; }
    }

    public SizeF SizeF
    {
      get { return FBounds.Size; }
      set { FBounds.Size = value; }
    }

    public Point Location
    {
      get { return Point.Round(FBounds.Location); }
      set { FBounds.Location = value; }
    }

    public Size Size
    {
      get { return Size.Round(FBounds.Size); }
      set { FBounds.Size = value; }
    }

    public float LeftF { get { return FBounds.X; } set { FBounds.X = value; } }
    public float TopF { get { return FBounds.Y; } set { FBounds.Y = value; } }
    public float WidthF { get { return FBounds.Width; } set { FBounds.Width = value; } }
    public float HeightF { get { return FBounds.Height; } set { FBounds.Height = value; } }
    public float RightF { get { return FBounds.Right; } }
    public float BottomF { get { return FBounds.Bottom; } }
    public int Left { get { return (int)Math.Round(LeftF); } set { LeftF = value; } }
    public int Top { get { return (int)Math.Round(TopF); } set { TopF = value; } }
    public int Width { get { return (int)Math.Round(WidthF); } set { WidthF = value; } }
    public int Height { get { return (int)Math.Round(HeightF); } set { HeightF = value; } }

    #endregion

    /// <summary>Puts the control last among its parent's controls, so it is drawn over its siblings.</summary>
    public void BringToFront()
    {
      if (Parent != null)
        Parent.Controls.SetChildIndex(this, Parent.Controls.Count - 1);
    }

    public void SendToBack()
    {
      if (Parent != null)
        Parent.Controls.SetChildIndex(this, 0);
    }

    public event PrintEventHandler BeforePrint;
    public event EventHandler AfterPrint;

    /// <summary>Raises BeforePrint; false when a handler cancelled printing of this control.</summary>
    internal bool RaiseBeforePrint()
    {
      PrintEventArgs lArgs = new PrintEventArgs();
      if (BeforePrint != null)
        BeforePrint(this, lArgs);
      return !lArgs.Cancel;
    }

    internal void RaiseAfterPrint()
    {
      if (AfterPrint != null)
        AfterPrint(this, EventArgs.Empty);
    }

    /// <summary>The text this control prints, or null when it prints no text (containers, pictures, drawings).</summary>
    protected internal virtual string GetPrintText()
    {
      return null;
    }

    /// <summary>
    /// Draws a control that is neither text, picture nor container, in hundredths of an inch within aBounds;
    /// the document keeps a picture of the result. Controls that draw themselves override this.
    /// </summary>
    protected internal virtual void Draw(Graphics aGraphics, RectangleF aBounds)
    {
      if (BackColor.A > 0)
        using (Brush lBrush = new SolidBrush(BackColor))
          aGraphics.FillRectangle(lBrush, aBounds);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && FControls != null)
        foreach (XRControl lControl in FControls.ToArray())
          lControl.Dispose();
      base.Dispose(disposing);
    }
  }
}
