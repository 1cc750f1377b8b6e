// Stand-in for DevExpress XtraPrinting's PrintBarManager: the preview toolbar's manager; here it only links the PrintControl its commands act on.
using System.ComponentModel;

namespace DevExpress.XtraPrinting.Preview
{
  public class PrintBarManager : Component
  {
    public PrintBarManager()
    {
    }

    public PrintBarManager(IContainer aContainer) : this()
    {
      if (aContainer != null)
        aContainer.Add(this);
    }

    public Control.PrintControl PrintControl { get; set; }
  }
}
