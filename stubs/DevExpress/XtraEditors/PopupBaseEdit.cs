// Stand-in for DevExpress XtraEditors' PopupBaseEdit: a button editor that opens a drop-down (a WinForms ToolStripDropDown).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
  public class PopupBaseEdit : ButtonEdit
  {
    private static readonly System.Reflection.PropertyInfo FKeyboardActive = typeof(ToolStrip).GetProperty("KeyboardActive", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
    private ToolStripDropDown FPopup;
    private ToolStripDropDown FDropDown;
    private ToolStripControlHost FHost;
    private PopupCloseMode FCloseMode;
    private Form FOwnerForm;

    public PopupBaseEdit()
    {
      TextBox.Click += (s, e) => { if (OpensOnTextClick) ShowPopup(); };
      TextBox.KeyDown += (s, e) =>
      {
        if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down)) { ShowPopup(); e.Handled = true; }
      };
    }

    public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupBase(); }

    public event CancelEventHandler QueryPopUp;
    public event ClosedEventHandler Closed;
    public event EventHandler Popup;
    public event CancelEventHandler QueryCloseUp;

    public bool IsPopupOpen { get { return FPopup != null; } }
    protected override bool ShowButtons { get { return false; } }
    protected override bool ShowDropButton { get { return true; } }

    /// <summary>Whether a click into the text part opens the popup (true when the text can't be typed).</summary>
    protected virtual bool OpensOnTextClick { get { return Properties.TextEditStyle != TextEditStyles.Standard; } }

    /// <summary>The control shown in the drop-down, or null for none.</summary>
    protected virtual Control CreatePopupContent() { return null; }

    /// <summary>Whether the content is owned by the drop-down and disposed with it.</summary>
    protected virtual bool DisposePopupContent { get { return true; } }

    protected override void OnEditorButtonClick(EditorButton aButton)
    {
      base.OnEditorButtonClick(aButton);
      if (IsPopupOpen) ClosePopup(); else ShowPopup();
    }

    public virtual void ShowPopup()
    {
      if (IsPopupOpen || !Enabled || Properties.ReadOnly) return;
      var lArgs = new CancelEventArgs();
      QueryPopUp?.Invoke(this, lArgs);
      if (lArgs.Cancel) return;
      var lContent = CreatePopupContent();
      if (lContent == null) return;
      var lSize = lContent.Size;
      lSize.Width = Math.Max(Math.Max(lSize.Width, Width), Properties.PopupFormMinSize.Width);
      lSize.Height = Math.Max(lSize.Height, Properties.PopupFormMinSize.Height);
      lContent.MinimumSize = Size.Empty;
      lContent.Size = lSize;
      // One drop-down per editor, reused and never disposed: Mono crashes when a closed drop-down is disposed.
      if (FDropDown == null)
      {
        FDropDown = new ToolStripDropDown { Padding = Padding.Empty, AutoSize = true };
        FDropDown.Closing += (s, e) =>
        {
          // A click on the editor is not an outside click: its own click closes the popup, which would otherwise reopen at once.
          if (e.CloseReason == ToolStripDropDownCloseReason.AppClicked && ClientRectangle.Contains(PointToClient(MousePosition))) { e.Cancel = true; return; }
          var lQuery = new CancelEventArgs();
          QueryCloseUp?.Invoke(this, lQuery);
          if (lQuery.Cancel && e.CloseReason != ToolStripDropDownCloseReason.CloseCalled) e.Cancel = true;
          else if (e.CloseReason != ToolStripDropDownCloseReason.CloseCalled) FCloseMode = PopupCloseMode.Cancel;
        };
        FDropDown.Closed += (s, e) => OnPopupClosed(FHost);
      }
      FDropDown.AutoClose = Properties.CloseOnOuterMouseClick || Properties.CloseOnLostFocus;
      FHost = new ToolStripControlHost(lContent) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = lSize };
      FDropDown.Items.Add(FHost);
      FCloseMode = PopupCloseMode.Normal;
      FPopup = FDropDown;
      FOwnerForm = FindForm();
      if (FOwnerForm != null) FOwnerForm.FormClosed += OwnerFormClosed;
      WatchParents(true);
      lContent.KeyDown += PopupContentKeyDown;
      FDropDown.Show(this, new Point(0, Height));
      lContent.Focus();
      Popup?.Invoke(this, EventArgs.Empty);
    }

    // A hidden editor, or one on a hidden page or a dialog that ends, takes its drop-down with it.
    // Mono does not tell the controls inside that their parent was hidden, so each parent is watched while it is open.
    private void WatchParents(bool aWatch)
    {
      for (Control lParent = this; lParent != null; lParent = lParent.Parent)
        if (aWatch) lParent.VisibleChanged += ParentVisibleChanged; else lParent.VisibleChanged -= ParentVisibleChanged;
    }

    private void ParentVisibleChanged(object aSender, EventArgs e) { if (!Visible) CancelPopup(); }

    private void OwnerFormClosed(object aSender, FormClosedEventArgs e) { CancelPopup(); }

    private void PopupContentKeyDown(object aSender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape) ClosePopup(PopupCloseMode.Cancel);
      else if (Properties.CloseUpKey != null && Properties.CloseUpKey.IsExist && e.KeyData == Properties.CloseUpKey.Key) ClosePopup(PopupCloseMode.CloseUpKey);
    }

    public void ClosePopup() { ClosePopup(PopupCloseMode.Normal); }
    public void CancelPopup() { ClosePopup(PopupCloseMode.Cancel); }

    protected void ClosePopup(PopupCloseMode aMode)
    {
      if (FPopup == null) return;
      FCloseMode = aMode;
      FPopup.Close(ToolStripDropDownCloseReason.CloseCalled);
    }

    private void OnPopupClosed(ToolStripControlHost aHost)
    {
      if (FPopup == null) return;
      // Mono's drop-down keeps the keyboard after Close() (only its own dismissal lets it go), dropping every key for
      // another window until a click lands outside where it was; it lets go before Closed, so a dialog shown from it takes typing.
      FKeyboardActive?.SetValue(FPopup, false, null);
      FPopup = null;
      if (FOwnerForm != null) FOwnerForm.FormClosed -= OwnerFormClosed;
      FOwnerForm = null;
      WatchParents(false);
      var lContent = aHost.Control;
      lContent.KeyDown -= PopupContentKeyDown;
      OnPopupClosed(FCloseMode);
      Closed?.Invoke(this, new ClosedEventArgs(FCloseMode));
      BeginInvokeIfPossible(() =>
      {
        FDropDown.Items.Remove(aHost);
        // Mono takes the grab from a drop-down this editor sits in once ours closes; showing it again gives it back, so an outside click still closes it.
        Control lTop = this;
        while (lTop.Parent != null) lTop = lTop.Parent;
        if (lTop is ToolStripDropDown lOuter && lOuter.Visible) lOuter.Show(lOuter.Location);
        if (!DisposePopupContent) { lContent.Visible = false; OnPopupContentReleased(lContent); }
        else aHost.Dispose();
      });
    }

    private void BeginInvokeIfPossible(Action aAction)
    {
      if (IsHandleCreated && !IsDisposed) BeginInvoke(aAction); else aAction();
    }

    /// <summary>Called when a content the drop-down does not own has been taken out of it.</summary>
    protected virtual void OnPopupContentReleased(Control aContent) { }

    /// <summary>Called when the drop-down has closed, before Closed is raised.</summary>
    protected virtual void OnPopupClosed(PopupCloseMode aMode) { }
  }
}
