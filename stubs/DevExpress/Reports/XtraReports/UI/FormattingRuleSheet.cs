// Stand-in for DevExpress XtraReports' FormattingRuleSheet: a report's formatting rules.
using System.Collections;

namespace DevExpress.XtraReports.UI
{
  public class FormattingRuleSheet : CollectionBase
  {
    public FormattingRule this[int aIndex]
    {
      get { return (FormattingRule)List[aIndex]; }
    }

    public int Add(FormattingRule aRule)
    {
      return List.Add(aRule);
    }

    public void AddRange(FormattingRule[] aRules)
    {
      foreach (FormattingRule lRule in aRules)
        Add(lRule);
    }
  }
}
