using System.Drawing;
using System.Windows.Forms;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// Base of the program's user controls.
  /// </summary>
  public class BaseXtraUserControl : DevExpress.XtraEditors.XtraUserControl
  {
    private SizeF FScaleFactor = new SizeF(1f, 1f);

    /// <summary>
    /// The user's font for aType changed (see CustomFontUtil.Subscribe).
    /// </summary>
    public virtual void UseCustomFont(CustomFontUserType type, Font font)
    {
      if (font != null)
        Font = font;
    }

    /// <summary>
    /// Enables and disables the control's parts for the current state; by default each contained control of this
    /// kind does its own.
    /// </summary>
    public virtual void Endisable()
    {
      EndisableChildren(this);
    }

    /// <summary>
    /// An action another control or the controller sends this control; the result goes back to the sender.
    /// </summary>
    public virtual object ExecuteInUIFromUserControl(object aAction, object aObject)
    {
      return null;
    }

    /// <summary>
    /// How far the control has been scaled (DPI, font) since it was made.
    /// </summary>
    protected SizeF QAutoScaleFactor
    {
      get { return FScaleFactor; }
    }

    protected TDatabaseType ThisTDatabaseType
    {
      get { return TDatabaseType.Oracle; }
    }

    protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
    {
      base.ScaleControl(factor, specified);
      FScaleFactor = new SizeF(FScaleFactor.Width * factor.Width, FScaleFactor.Height * factor.Height);
      CustomScaleControl(factor, specified);
    }

    /// <summary>
    /// Called after the control is scaled by aFactor, for sizes WinForms does not scale itself.
    /// </summary>
    protected virtual void CustomScaleControl(SizeF aFactor, BoundsSpecified aSpecified)
    {
    }

    private static void EndisableChildren(Control aParent)
    {
      foreach (Control lChild in aParent.Controls)
      {
        BaseXtraUserControl lControl = lChild as BaseXtraUserControl;
        if (lControl != null)
          lControl.Endisable();
        else
          EndisableChildren(lChild);
      }
    }
  }
}
