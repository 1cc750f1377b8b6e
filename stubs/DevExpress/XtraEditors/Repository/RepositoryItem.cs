// Stand-in for DevExpress XtraEditors.Repository's RepositoryItem: the settings object behind an editor's Properties.
using System;
using System.ComponentModel;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
  public class RepositoryItem : Component, ISupportInitialize
  {
    private bool FReadOnly;
    private BorderStyles FBorderStyle;

    /// <summary>Raised when a setting that the owning editor shows has changed.</summary>
    public event EventHandler PropertiesChanged;

    public string Name { get; set; }
    public AppearanceObject Appearance { get; } = new AppearanceObject();
    public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
    public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
    public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
    public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    public BorderStyles BorderStyle { get { return FBorderStyle; } set { FBorderStyle = value; OnPropertiesChanged(); } }
    public bool ReadOnly { get { return FReadOnly; } set { FReadOnly = value; OnPropertiesChanged(); } }
    public bool AllowFocused { get; set; } = true;
    public bool AutoHeight { get; set; } = true;
    public object Tag { get; set; }
    public BaseEdit OwnerEdit { get; internal set; }
    public virtual string EditorTypeName { get { return "BaseEdit"; } }

    /// <summary>The text an editor of this kind shows for aValue (used by grid cells too).</summary>
    public virtual string GetDisplayText(object aValue) { return aValue == null || aValue is DBNull ? "" : Convert.ToString(aValue); }

    public virtual void BeginInit() { }
    public virtual void EndInit() { OnPropertiesChanged(); }
    protected void OnPropertiesChanged() { PropertiesChanged?.Invoke(this, EventArgs.Empty); }
  }
}
