// Stand-in for DevExpress XtraEditors' HyperLinkEdit: paints its text as a link and raises OpenLink on click or StartKey.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
  public class HyperLinkEdit : ButtonEdit
  {
    public HyperLinkEdit()
    {
      TextBox.Visible = false;
      SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.Selectable, true);
      Cursor = Cursors.Hand;
      TabStop = true;
    }

    public new RepositoryItemHyperLinkEdit Properties { get { return (RepositoryItemHyperLinkEdit)base.Properties; } }
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemHyperLinkEdit(); }
    protected override bool ShowButtons { get { return false; } }
    public event OpenLinkEventHandler OpenLink;

    /// <summary>The text drawn as the link: the caption when set, else the value.</summary>
    protected string LinkText { get { return !string.IsNullOrEmpty(Properties.Caption) ? Properties.Caption : Text; } }

    public override string Text
    {
      get { return base.Text; }
      set { base.Text = value; Invalidate(); }
    }

    protected override void OnInnerTextChanged() { base.OnInnerTextChanged(); Invalidate(); }

    public void ShowBrowser() { PerformOpenLink(); }

    /// <summary>
    /// This stub only raises OpenLink and never reads Handled, so nothing is launched, whereas
    /// DevExpress HyperLinkEdit starts a process for the link when no handler sets Handled.
    /// </summary>
    protected virtual void PerformOpenLink()
    {
      if (!Enabled) return;
      var lArgs = new OpenLinkEventArgs(EditValue);
      OpenLink?.Invoke(this, lArgs);
    }

    protected override void OnClick(EventArgs e)
    {
      base.OnClick(e);
      if (Enabled) { Focus(); PerformOpenLink(); }
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
      base.OnKeyDown(e);
      if (Properties.StartKey != null && Properties.StartKey.IsExist && e.KeyData == Properties.StartKey.Key) { PerformOpenLink(); e.Handled = true; }
    }

    protected override void OnGotFocus(EventArgs e) { Invalidate(); }
    protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

    /// <summary>The link colour: the appearance's, else the control's own colour when changed, else blue.</summary>
    protected Color LinkColor
    {
      get
      {
        if (!Enabled) return SystemColors.GrayText;
        if (Properties.Appearance.HasForeColor) return Properties.Appearance.ForeColor;
        if (Parent != null && ForeColor != Parent.ForeColor) return ForeColor;
        return !Properties.LinkColor.IsEmpty ? Properties.LinkColor : Color.Blue;
      }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      var lFont = Properties.Appearance.GetFont(Font);
      var lFormat = Properties.Appearance.TextOptions.ToStringFormat();
      lFormat.Trimming = StringTrimming.EllipsisCharacter;
      using (var lBrush = new SolidBrush(LinkColor))
      {
        e.Graphics.DrawString(LinkText ?? "", lFont, lBrush, ClientRectangle, lFormat);
      }
      lFormat.Dispose();
      if (Focused) ControlPaint.DrawFocusRectangle(e.Graphics, ClientRectangle);
    }
  }
}
