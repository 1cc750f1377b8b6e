// Stand-in for DevExpress Utils' AppearanceOptions: which appearance settings are in use.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
  public class AppearanceOptions
  {
    public bool UseBackColor { get; set; }
    public bool UseForeColor { get; set; }
    public bool UseFont { get; set; }
    public bool UseTextOptions { get; set; }
    public bool UseBorderColor { get; set; }
    public bool UseImage { get; set; }
  }
}
