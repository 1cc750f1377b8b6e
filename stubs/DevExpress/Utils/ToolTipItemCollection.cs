// Stand-in for DevExpress Utils' ToolTipItemCollection: the items of a SuperToolTip.
using System.Collections;
using System.Text;

namespace DevExpress.Utils
{
  public class ToolTipItemCollection : CollectionBase
  {
    public int Add(BaseToolTipItem aItem) { return List.Add(aItem); }
    public BaseToolTipItem this[int aIndex] { get { return (BaseToolTipItem)List[aIndex]; } }
  }
}
