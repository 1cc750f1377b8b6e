using System;
using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// Edits a whole percentage (0 to 100) under a caption. Value is kept as it is typed, so it can still be read
  /// after the control is closed and disposed.
  /// </summary>
  public class ucPercent : BaseXtraUserControl
  {
    private readonly Label FCaption = new Label();
    private readonly NumericUpDown FSpin = new NumericUpDown();
    private readonly Label FSign = new Label();
    private int FValue;

    public ucPercent()
    {
      // Its own font, so a popup's font does not change the size its host reads before showing it.
      Font = new Font(Font, Font.Style);
      FCaption.AutoSize = true;
      FCaption.Location = new Point(4, 6);
      FSpin.Minimum = 0;
      FSpin.Maximum = 100;
      FSpin.Location = new Point(4, 26);
      FSpin.Width = 70;
      FSpin.ValueChanged += (s, e) => FValue = (int)FSpin.Value;
      FSpin.TextChanged += (s, e) => TakeTypedValue();
      FSign.Text = "%";
      FSign.AutoSize = true;
      FSign.Location = new Point(78, 29);
      Controls.AddRange(new Control[] { FCaption, FSpin, FSign });
      Size = new Size(180, 56);
    }

    public string Caption
    {
      get { return FCaption.Text; }
      set
      {
        FCaption.Text = value;
        Width = Math.Max(120, TextRenderer.MeasureText(value ?? "", Font).Width + 16);
      }
    }

    public int Value
    {
      get { return FValue; }
      set
      {
        FValue = Math.Max(0, Math.Min(100, value));
        if (!IsDisposed)
          FSpin.Value = FValue;
      }
    }

    private void TakeTypedValue()
    {
      int lValue;
      if (int.TryParse(FSpin.Text, out lValue))
        FValue = Math.Max(0, Math.Min(100, lValue));
    }
  }
}
