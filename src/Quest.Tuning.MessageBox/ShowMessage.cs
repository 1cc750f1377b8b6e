/*
 * Every public method forwards to Show with a fixed icon; Error and Warning also let the caption
 * default. Show picks the owner window, joins the message and any detail, and falls back to the
 * owner's title, or else Application.ProductName, when no caption is given.
 */
using System.Windows.Forms;
using Quest.Tuning.Common;

namespace Quest.Tuning.MessageBox
{
  /// <summary>
  /// The program's message boxes, owned by OwnerForm (else the main window) and titled with its text unless a caption
  /// is given. A detail text follows the message after a blank line.
  /// </summary>
  public static class ShowMessage
  {
    /// <summary>
    /// Shared by all calls; when set, it takes precedence over MainChildForm.Form as the owner.
    /// </summary>
    public static Form OwnerForm;

    public static DialogResult Error(string aMessage, MessageBoxButtons aButtons)
    {
      return Show(aMessage, null, null, aButtons, MessageBoxIcon.Error);
    }

    public static DialogResult Error(string aMessage, string aCaption, MessageBoxButtons aButtons)
    {
      return Show(aMessage, aCaption, null, aButtons, MessageBoxIcon.Error);
    }

    public static DialogResult Warning(string aMessage, MessageBoxButtons aButtons)
    {
      return Show(aMessage, null, null, aButtons, MessageBoxIcon.Warning);
    }

    public static DialogResult Warning(string aMessage, string aCaption, MessageBoxButtons aButtons)
    {
      return Show(aMessage, aCaption, null, aButtons, MessageBoxIcon.Warning);
    }

    public static DialogResult Information(string aMessage, string aCaption, MessageBoxButtons aButtons)
    {
      return Show(aMessage, aCaption, null, aButtons, MessageBoxIcon.Information);
    }

    public static DialogResult Question(string aMessage, string aCaption, MessageBoxButtons aButtons)
    {
      return Show(aMessage, aCaption, null, aButtons, MessageBoxIcon.Question);
    }

    public static DialogResult Question(string aMessage, string aCaption, string aDetail, MessageBoxButtons aButtons)
    {
      return Show(aMessage, aCaption, aDetail, aButtons, MessageBoxIcon.Question);
    }

    public static DialogResult Confirmation(string aMessage, string aCaption, string aDetail, MessageBoxButtons aButtons)
    {
      return Show(aMessage, aCaption, aDetail, aButtons, MessageBoxIcon.Exclamation);
    }

    private static DialogResult Show(string aMessage, string aCaption, string aDetail, MessageBoxButtons aButtons, MessageBoxIcon aIcon)
    {
      Form lOwner = OwnerForm ?? MainChildForm.Form;
      // A disposed owner, or one whose handle belongs to another thread, is dropped, and the box
      // is then shown without an owner.
      if (lOwner != null && (lOwner.IsDisposed || lOwner.InvokeRequired))
        lOwner = null;
      // The detail follows a blank line: the message "Saved." with the detail "Disk full" becomes
      // "Saved.\n\nDisk full".
      string lText = string.IsNullOrEmpty(aDetail) ? aMessage : aMessage + "\n\n" + aDetail;
      // Without a caption, the box takes the owner's title, or the application's product name when
      // there is no owner.
      string lCaption = string.IsNullOrEmpty(aCaption) ? (lOwner != null ? lOwner.Text : Application.ProductName) : aCaption;
      return lOwner != null
        ? System.Windows.Forms.MessageBox.Show(lOwner, lText, lCaption, aButtons, aIcon)
        : System.Windows.Forms.MessageBox.Show(lText, lCaption, aButtons, aIcon);
    }
  }
}
