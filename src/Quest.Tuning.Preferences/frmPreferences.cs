using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Common;

namespace Quest.Tuning.Preferences
{
  /// <summary>
  /// The preferences dialog: the pages listed on the left, the chosen one on the right. OK runs every page's save
  /// (in the order the pages were added) and closes; Cancel closes and keeps nothing. Pages switch by z-order, so a
  /// page is shown (VisibleChanged) once, when the dialog opens.
  /// </summary>
  public class frmPreferences : BaseXtraForm
  {
    private readonly ListBox lstPages = new ListBox();
    private readonly Panel pnlPage = new Panel();
    private readonly Button btnOK = new Button();
    private readonly Button btnCancel = new Button();
    private readonly List<Control> FPages = new List<Control>();
    private readonly List<Action> FSaves = new List<Action>();

    public frmPreferences()
    {
      Text = "Preferences";
      StartPosition = FormStartPosition.CenterParent;
      MinimizeBox = MaximizeBox = ShowInTaskbar = false;
      Size = new Size(720, 520);
      MinimumSize = new Size(520, 380);

      lstPages.Dock = DockStyle.Left;
      lstPages.Width = 170;
      lstPages.IntegralHeight = false;
      lstPages.SelectedIndexChanged += (s, e) => ShowPage(lstPages.SelectedIndex);
      pnlPage.Dock = DockStyle.Fill;
      pnlPage.Padding = new Padding(8, 0, 0, 0);

      FlowLayoutPanel lButtons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Bottom, Height = 40, Padding = new Padding(4) };
      btnCancel.Text = "Cancel";
      btnCancel.DialogResult = DialogResult.Cancel;
      btnOK.Text = "OK";
      btnOK.Click += btnOK_Click;
      lButtons.Controls.Add(btnCancel);
      lButtons.Controls.Add(btnOK);

      Panel lBody = new Panel { Dock = DockStyle.Fill, Padding = new Padding(8) };
      lBody.Controls.Add(pnlPage);
      lBody.Controls.Add(lstPages);
      Controls.Add(lBody);
      Controls.Add(lButtons);
      AcceptButton = btnOK;
      CancelButton = btnCancel;
    }

    /// <summary>
    /// Adds aPage under aCaption; aSave (may be null) stores the page's settings when OK is clicked.
    /// </summary>
    public void AddPage(string aCaption, Control aPage, Action aSave)
    {
      aPage.Dock = DockStyle.Fill;
      pnlPage.Controls.Add(aPage);
      FPages.Add(aPage);
      if (aSave != null)
        FSaves.Add(aSave);
      lstPages.Items.Add(aCaption);
      if (lstPages.SelectedIndex < 0)
        lstPages.SelectedIndex = 0;
    }

    private void ShowPage(int aIndex)
    {
      for (int i = 0; i < FPages.Count; i++)
        FPages[i].Enabled = i == aIndex;
      if (aIndex >= 0)
        FPages[aIndex].BringToFront();
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      foreach (Action lSave in FSaves)
        lSave();
      DialogResult = DialogResult.OK;
    }
  }
}
