/*
 * Builds the connect dialog in code on a two-column TableLayoutPanel, with captions on the left
 * and editors on the right. Each new row goes at the current RowCount, which is then increased.
 * The fields are filled from the profile, and after OK the caller reads ProfileString, Password
 * and SavePassword. The database list is read once, in the constructor.
 */
using System.Drawing;
using System.Windows.Forms;
using OracleDb;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
  /// <summary>
  /// The connect dialog: user, password and database (the databases of the database folder are listed), with
  /// "Save password" and the error of the last attempt. User and database are fixed when a known profile only
  /// needs its password.
  /// </summary>
  internal class frmConnect : Form
  {
    private readonly TextBox edtUser = new TextBox();
    private readonly TextBox edtPassword = new TextBox();
    private readonly ComboBox cbbDatabase = new ComboBox();
    private readonly CheckBox chkSavePassword = new CheckBox();
    private readonly Label lblError = new Label();

    public frmConnect(ConnectionProfile aProfile, bool aLockIdentity, string aError)
    {
      Text = rcConnection.ConnectCaption;
      FormBorderStyle = FormBorderStyle.FixedDialog;
      StartPosition = FormStartPosition.CenterParent;
      MinimizeBox = MaximizeBox = ShowInTaskbar = false;
      AutoSize = true;
      AutoSizeMode = AutoSizeMode.GrowAndShrink;

      TableLayoutPanel lLayout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(10) };
      AddRow(lLayout, "User:", edtUser);
      AddRow(lLayout, "Password:", edtPassword);
      AddRow(lLayout, "Database:", cbbDatabase);
      edtPassword.UseSystemPasswordChar = true;
      edtUser.Width = edtPassword.Width = cbbDatabase.Width = 220;
      // The list only offers choices: the combo box's text can still be typed, and that text is
      // what ProfileString uses.
      cbbDatabase.Items.AddRange(OracleDatabase.ListDatabases().ToArray());
      chkSavePassword.Text = "Save password";
      chkSavePassword.AutoSize = true;
      // The post-increment places the check box in the current row and then adds a row.
      lLayout.Controls.Add(chkSavePassword, 1, lLayout.RowCount++);
      lblError.ForeColor = Color.Red;
      // A height of 0 leaves the height unlimited, so a long error wraps at 320 pixels and grows
      // downward across both columns.
      lblError.MaximumSize = new Size(320, 0);
      lblError.AutoSize = true;
      lblError.Text = aError ?? string.Empty;
      lLayout.Controls.Add(lblError, 0, lLayout.RowCount);
      lLayout.SetColumnSpan(lblError, 2);
      lLayout.RowCount++;

      FlowLayoutPanel lButtons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Fill };
      Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
      Button btnOk = new Button { Text = "Connect", DialogResult = DialogResult.OK };
      lButtons.Controls.Add(btnCancel);
      // In a right-to-left flow, Cancel is placed rightmost and Connect to its left.
      lButtons.Controls.Add(btnOk);
      lLayout.Controls.Add(lButtons, 0, lLayout.RowCount);
      lLayout.SetColumnSpan(lButtons, 2);
      lLayout.RowCount++;
      Controls.Add(lLayout);
      // Enter clicks Connect and Escape clicks Cancel; the buttons' DialogResult closes the form.
      AcceptButton = btnOk;
      CancelButton = btnCancel;

      edtUser.Text = aProfile.UserName;
      cbbDatabase.Text = aProfile.Database;
      edtPassword.Text = aProfile.Pin ?? string.Empty;
      chkSavePassword.Checked = aProfile.SavePin;
      // Identity is locked only when it has a value; an empty user or database stays editable even
      // when aLockIdentity is true.
      edtUser.ReadOnly = aLockIdentity && edtUser.Text.Length > 0;
      cbbDatabase.Enabled = !(aLockIdentity && cbbDatabase.Text.Length > 0);
      // Focus starts on the user box when it is empty, and on the password otherwise.
      ActiveControl = edtUser.Text.Length == 0 ? (Control)edtUser : edtPassword;
    }

    private static void AddRow(TableLayoutPanel aLayout, string aCaption, Control aControl)
    {
      aLayout.Controls.Add(new Label { Text = aCaption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, aLayout.RowCount);
      aLayout.Controls.Add(aControl, 1, aLayout.RowCount);
      aLayout.RowCount++;
    }

    public string ProfileString
    {
      // Built from what the fields show now, not from the profile passed in.
      get { return ConnectionProfile.Compose(edtUser.Text, cbbDatabase.Text); }
    }

    public string Password
    {
      get { return edtPassword.Text; }
    }

    public bool SavePassword
    {
      get { return chkSavePassword.Checked; }
      set { chkSavePassword.Checked = value; }
    }
  }
}
