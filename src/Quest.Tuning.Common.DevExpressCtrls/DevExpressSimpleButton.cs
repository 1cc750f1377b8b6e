/*
 * Keeps the buttons of one autosize group equally wide. Setting AutosizeGroupID registers the
 * button in a static table of weak references. After that, every handle creation, text change or
 * font change of any member refits the whole group to the largest value among each member's
 * first-seen width and its preferred width.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Common.DevExpressCtrls
{
  /// <summary>
  /// The program's button: buttons sharing an AutosizeGroupID are all as wide as the widest text among them needs.
  /// </summary>
  public class DevExpressSimpleButton : SimpleButton
  {
    /// <summary>
    /// Weak references let a form's buttons be collected without removing them here; dead or
    /// disposed entries are pruned on each fit.
    /// </summary>
    private static readonly Dictionary<string, List<WeakReference>> FGroups = new Dictionary<string, List<WeakReference>>();
    private string FAutosizeGroupID;
    /// <summary>
    /// Holds -1 until the button is first fitted, then its width at that moment; fitting never
    /// shrinks it below that width.
    /// </summary>
    private int FDesignedWidth = -1;

    public DevExpressSimpleButton()
    {
    }

    public string AutosizeGroupID
    {
      get { return FAutosizeGroupID; }
      set
      {
        FAutosizeGroupID = value;
        if (string.IsNullOrEmpty(value))
          return;
        List<WeakReference> lGroup;
        if (!FGroups.TryGetValue(value, out lGroup))
          FGroups[value] = lGroup = new List<WeakReference>();
        lGroup.Add(new WeakReference(this));
        FitGroup();
      }
    }

    protected override void OnHandleCreated(EventArgs e)
    {
      base.OnHandleCreated(e);
      FitGroup();
    }

    protected override void OnTextChanged(EventArgs e)
    {
      base.OnTextChanged(e);
      FitGroup();
    }

    protected override void OnFontChanged(EventArgs e)
    {
      base.OnFontChanged(e);
      FitGroup();
    }

    private void FitGroup()
    {
      List<WeakReference> lGroup;
      if (string.IsNullOrEmpty(FAutosizeGroupID) || !FGroups.TryGetValue(FAutosizeGroupID, out lGroup))
        return;
      lGroup.RemoveAll(r => !r.IsAlive || ((DevExpressSimpleButton)r.Target).IsDisposed);
      List<DevExpressSimpleButton> lButtons = new List<DevExpressSimpleButton>();
      int lWidth = 0;
      foreach (WeakReference lReference in lGroup)
      {
        DevExpressSimpleButton lButton = (DevExpressSimpleButton)lReference.Target;
        if (lButton.FDesignedWidth < 0)
          lButton.FDesignedWidth = lButton.Width;
        lButtons.Add(lButton);
        // E.g. first-seen widths 75 and 75 with preferred widths 60 and 92 give 92 for both
        // buttons.
        lWidth = Math.Max(lWidth, Math.Max(lButton.FDesignedWidth, lButton.GetPreferredSize(Size.Empty).Width));
      }
      foreach (DevExpressSimpleButton lButton in lButtons)
        if (lButton.Width != lWidth)
          lButton.Width = lWidth;
    }
  }
}
