// Stand-in for DevExpress XtraEditors' ButtonEdit: a text editor with its editor buttons at the right.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
  public class ButtonEdit : TextEdit
  {
    private readonly Panel FButtonPanel = new Panel { Dock = DockStyle.Right, Width = 0, Margin = Padding.Empty, Padding = Padding.Empty };

    public ButtonEdit()
    {
      Controls.Add(FButtonPanel);
      RebuildButtons();
    }

    public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemButtonEdit(); }
    public event ButtonPressedEventHandler ButtonClick;

    /// <summary>Whether the editor shows the Buttons collection (popup editors show one drop-down button instead).</summary>
    protected virtual bool ShowButtons { get { return true; } }

    /// <summary>Whether a single drop-down arrow button is shown when ShowButtons is false.</summary>
    protected virtual bool ShowDropButton { get { return false; } }

    protected override bool IsTextDriven { get { return Properties.TextEditStyle == TextEditStyles.Standard; } }

    protected override void OnPropertiesChanged()
    {
      if (TextBox != null) TextBox.ReadOnly = Properties.ReadOnly || Properties.TextEditStyle != TextEditStyles.Standard;
      base.OnPropertiesChanged();
      if (TextBox != null && Properties.TextEditStyle != TextEditStyles.Standard) { TextBox.ReadOnly = true; TextBox.BackColor = Properties.Appearance.GetBackColor(SystemColors.Window); }
      RebuildButtons();
    }

    private void RebuildButtons()
    {
      if (FButtonPanel == null) return;
      FButtonPanel.Controls.Clear();
      if (ShowButtons)
      {
        // Every visible button goes into the right-hand panel in collection order as a flat text
        // button, unlike DevExpress, which also puts buttons marked IsLeft at the left and draws
        // predefined kinds as images.
        foreach (EditorButton lButton in Properties.Buttons)
        {
          if (!lButton.Visible) continue;
          var lControl = CreateButtonControl(GlyphOf(lButton), lButton.Width);
          lControl.Enabled = lButton.Enabled;
          lControl.Click += (s, e) => OnEditorButtonClick(lButton);
          FButtonPanel.Controls.Add(lControl);
        }
      }
      else if (ShowDropButton)
      {
        var lDrop = CreateButtonControl("\u25BC", -1);
        lDrop.Click += (s, e) => OnEditorButtonClick(Properties.Buttons.Count > 0 ? Properties.Buttons[0] : new EditorButton(ButtonPredefines.Combo));
        FButtonPanel.Controls.Add(lDrop);
      }
      var lWidth = 0;
      foreach (Control lButton in FButtonPanel.Controls) { lButton.Dock = DockStyle.Left; lWidth += lButton.Width; }
      FButtonPanel.Width = lWidth;
      FButtonPanel.Visible = lWidth > 0;
    }

    private Button CreateButtonControl(string aText, int aWidth)
    {
      return new Button { Text = aText, Width = aWidth > 0 ? aWidth : 18, Margin = Padding.Empty, Padding = Padding.Empty, FlatStyle = FlatStyle.Flat, TabStop = false, Font = new Font(FontFamily.GenericSansSerif, 6.5f), Height = 18 };
    }

    private static string GlyphOf(EditorButton aButton)
    {
      if (!string.IsNullOrEmpty(aButton.Caption)) return aButton.Caption;
      switch (aButton.Kind)
      {
        case ButtonPredefines.Ellipsis: return "...";
        case ButtonPredefines.Close: case ButtonPredefines.Delete: case ButtonPredefines.Clear: return "x";
        case ButtonPredefines.Plus: return "+";
        case ButtonPredefines.Minus: return "-";
        case ButtonPredefines.OK: return "OK";
        default: return "\u25BC";
      }
    }

    protected virtual void OnEditorButtonClick(EditorButton aButton)
    {
      if (!Enabled) return;
      var lArgs = new ButtonPressedEventArgs(aButton);
      ButtonClick?.Invoke(this, lArgs);
      Properties.RaiseButtonClick(this, aButton);
    }

  }
}
