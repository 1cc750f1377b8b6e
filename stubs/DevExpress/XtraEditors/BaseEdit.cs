// Stand-in for DevExpress XtraEditors' BaseEdit: a control holding EditValue, raising EditValueChanged, hosting a WinForms editor.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
  public class BaseEdit : BaseControl, ISupportInitialize
  {
    private static ErrorProvider FErrorProvider;
    private object FEditValue;
    private RepositoryItem FProperties;
    private bool FUpdating;

    public BaseEdit()
    {
      FProperties = CreateRepositoryItem();
      FProperties.OwnerEdit = this;
      FProperties.PropertiesChanged += (s, e) => OnPropertiesChanged();
      FProperties.Appearance.Changed += (s, e) => OnAppearanceChanged();
    }

    public event EventHandler EditValueChanged;
    public event ChangingEventHandler EditValueChanging;
    public event CustomDisplayTextEventHandler CustomDisplayText;
    public event InvalidValueExceptionEventHandler InvalidValue;

    public RepositoryItem Properties { get { return FProperties; } }
    public object MenuManager { get; set; }
    public virtual string EditorTypeName { get { return GetType().Name; } }
    public bool IsModified { get; set; }

    /// <summary>The WinForms control doing the editing (null when the editor paints itself).</summary>
    protected Control InnerControl { get; private set; }

    protected virtual RepositoryItem CreateRepositoryItem() { return new RepositoryItem(); }

    public virtual object EditValue
    {
      get { return FEditValue; }
      set
      {
        if (Equals(FEditValue, value)) return;
        if (EditValueChanging != null)
        {
          var lArgs = new ChangingEventArgs(FEditValue, value);
          EditValueChanging(this, lArgs);
          if (lArgs.Cancel) { UpdateDisplay(); return; }
          value = lArgs.NewValue;
        }
        FEditValue = value;
        // IsModified becomes true on every change that gets through, changes made from code
        // included, unlike DevExpress, which sets it for changes the user makes.
        IsModified = true;
        UpdateDisplay();
        OnEditValueChanged();
      }
    }

    /// <summary>Sets the value from the inner editor without writing it back into the inner editor.</summary>
    protected void SetEditValueFromInner(object aValue)
    {
      if (FUpdating) return;
      FUpdating = true;
      try { EditValue = aValue; }
      finally { FUpdating = false; }
    }

    protected bool IsUpdatingFromInner { get { return FUpdating; } }

    protected virtual void OnEditValueChanged()
    {
      EditValueChanged?.Invoke(this, EventArgs.Empty);
      Invalidate();
    }

    /// <summary>The text shown for aValue: the repository item's text, then CustomDisplayText.</summary>
    public virtual string GetDisplayText(object aValue)
    {
      var lArgs = new CustomDisplayTextEventArgs(aValue, Properties.GetDisplayText(aValue));
      CustomDisplayText?.Invoke(this, lArgs);
      return lArgs.DisplayText ?? "";
    }

    /// <summary>Shows the current value in the inner control.</summary>
    protected virtual void UpdateDisplay() { Invalidate(); }

    protected virtual void OnPropertiesChanged()
    {
      if (InnerControl != null) InnerControl.Enabled = Enabled;
      UpdateDisplay();
    }

    protected virtual void OnAppearanceChanged()
    {
      ApplyAppearance(this, Properties.Appearance);
      if (InnerControl != null) ApplyAppearance(InnerControl, Properties.Appearance);
      Invalidate();
    }

    /// <summary>Puts aControl inside this editor, filling it, and passes its input events on as this editor's own.</summary>
    protected void SetInnerControl(Control aControl)
    {
      InnerControl = aControl;
      aControl.Dock = DockStyle.Fill;
      aControl.KeyDown += (s, e) => OnKeyDown(e);
      aControl.KeyUp += (s, e) => OnKeyUp(e);
      aControl.KeyPress += (s, e) => OnKeyPress(e);
      aControl.Click += (s, e) => OnClick(e);
      aControl.DoubleClick += (s, e) => OnDoubleClick(e);
      aControl.MouseDown += (s, e) => OnMouseDown(Translate(aControl, e));
      aControl.MouseUp += (s, e) => OnMouseUp(Translate(aControl, e));
      aControl.MouseMove += (s, e) => OnMouseMove(Translate(aControl, e));
      aControl.MouseEnter += (s, e) => OnMouseEnter(e);
      aControl.MouseLeave += (s, e) => OnMouseLeave(e);
      Controls.Add(aControl);
    }

    private MouseEventArgs Translate(Control aControl, MouseEventArgs e)
    {
      var lPoint = PointToClient(aControl.PointToScreen(e.Location));
      return new MouseEventArgs(e.Button, e.Clicks, lPoint.X, lPoint.Y, e.Delta);
    }

    protected override void OnEnabledChanged(EventArgs e)
    {
      base.OnEnabledChanged(e);
      Invalidate();
    }

    protected override void OnGotFocus(EventArgs e)
    {
      base.OnGotFocus(e);
      if (InnerControl != null && InnerControl.CanFocus) InnerControl.Focus();
    }

    protected override void OnValidating(CancelEventArgs e)
    {
      base.OnValidating(e);
      if (FErrorProvider == null) FErrorProvider = new ErrorProvider();
      if (e.Cancel)
      {
        var lArgs = new InvalidValueExceptionEventArgs("Invalid Value", EditValue);
        InvalidValue?.Invoke(this, lArgs);
        FErrorProvider.SetError(this, lArgs.ErrorText);
      }
      else
      {
        FErrorProvider.SetError(this, "");
      }
    }

    /// <summary>The border the repository item asks for.</summary>
    protected System.Windows.Forms.BorderStyle InnerBorderStyle
    {
      get { return Properties.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
    }

    public void Reset() { EditValue = null; }
    public virtual void SelectAll() { }
    public virtual void BeginInit() { }
    public virtual void EndInit() { OnPropertiesChanged(); OnAppearanceChanged(); }
  }
}
