using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// The Oracle modules' status bar: a text panel per TStatusBarID (the bottom line takes the free width) and a
  /// progress bar for running tasks. On puts it into the host's status panel.
  /// </summary>
  public class ucOraStatusBar : BaseXtraUserControl
  {
    private readonly StatusStrip FStrip = new StatusStrip();
    private readonly Dictionary<TStatusBarID, ToolStripStatusLabel> FTexts = new Dictionary<TStatusBarID, ToolStripStatusLabel>();
    private readonly ToolStripProgressBar FProgress = new ToolStripProgressBar();

    public ucOraStatusBar()
    {
      FStrip.Dock = DockStyle.Fill;
      FStrip.SizingGrip = false;
      FStrip.ShowItemToolTips = true;
      foreach (TStatusBarID lID in new[] { TStatusBarID.BottomLine, TStatusBarID.Result, TStatusBarID.BottomLine2, TStatusBarID.Message01, TStatusBarID.TaskStatus })
      {
        ToolStripStatusLabel lLabel = new ToolStripStatusLabel { Name = lID.ToString(), TextAlign = System.Drawing.ContentAlignment.MiddleLeft, Visible = false };
        lLabel.Spring = lID == TStatusBarID.BottomLine;
        lLabel.BorderSides = lID == TStatusBarID.BottomLine ? ToolStripStatusLabelBorderSides.None : ToolStripStatusLabelBorderSides.Left;
        FTexts[lID] = lLabel;
        FStrip.Items.Add(lLabel);
      }
      FProgress.Style = ProgressBarStyle.Marquee;
      FProgress.MarqueeAnimationSpeed = 40;
      FProgress.Visible = false;
      FStrip.Items.Add(FProgress);
      Controls.Add(FStrip);
      Height = FStrip.Height;
    }

    /// <summary>
    /// Shows the status bar in aPanel, filling it.
    /// </summary>
    public void On(PanelControl aPanel)
    {
      if (aPanel == null)
        return;
      Dock = DockStyle.Fill;
      aPanel.Controls.Add(this);
    }

    public void SetProgressbarVisible(bool a)
    {
      FProgress.Visible = a;
    }

    /// <summary>
    /// The text of panel aId; an empty text hides the panel (the bottom line stays).
    /// </summary>
    public void SetDisplayText(TStatusBarID aId, string aText)
    {
      ToolStripStatusLabel lLabel = FTexts[aId];
      lLabel.Text = aText ?? string.Empty;
      lLabel.ToolTipText = lLabel.Text;
      lLabel.Visible = aId == TStatusBarID.BottomLine || lLabel.Text.Length > 0;
    }
  }
}
