/*
 * Builds the main window by hand: a DevExpress form, registered as the shared main form and
 * message-box owner, filled by the module's base control above a 24-pixel status panel, with the
 * control's layout loaded on Load and saved on FormClosing before the message loop starts.
 */
using System;
using System.Windows.Forms;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.UIA
{
  /// <summary>
  /// The module's start: the main window holding the module's base control and its status bar.
  /// </summary>
  static class Program
  {
    [STAThread]
    static void Main()
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      DevExpress.XtraEditors.XtraForm lForm = new DevExpress.XtraEditors.XtraForm();
      lForm.Text = "Optimize Indexes";
      lForm.Size = new System.Drawing.Size(1100, 760);
      lForm.StartPosition = FormStartPosition.CenterScreen;
      MainChildForm.Form = lForm;
      Quest.Tuning.MessageBox.ShowMessage.OwnerForm = lForm;

      ucUIABaseUI lBaseUI = new ucUIABaseUI();
      lBaseUI.Dock = DockStyle.Fill;
      DevExpress.XtraEditors.PanelControl lStatusPanel = new DevExpress.XtraEditors.PanelControl();
      lStatusPanel.Dock = DockStyle.Bottom;
      lStatusPanel.Height = 24;
      // The fill control is added before the bottom panel because docking runs from the last-added
      // control back, so the panel takes its strip first and the base control fills what remains.
      lForm.Controls.Add(lBaseUI);
      lForm.Controls.Add(lStatusPanel);
      lBaseUI.StartStatusBar(lStatusPanel);
      new UIAMainWindow(lForm, lBaseUI);
      lForm.Load += (s, e) => lBaseUI.LoadLayout();
      lForm.FormClosing += (s, e) => lBaseUI.SaveLayout();
      Application.Run(lForm);
    }
  }
}
