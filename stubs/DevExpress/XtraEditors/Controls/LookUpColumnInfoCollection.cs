// Stand-in for DevExpress XtraEditors.Controls' LookUpColumnInfoCollection: the columns of a look-up editor.
using System.Collections;

namespace DevExpress.XtraEditors.Controls
{
  public class LookUpColumnInfoCollection : CollectionBase
  {
    public LookUpColumnInfo this[int aIndex] { get { return (LookUpColumnInfo)List[aIndex]; } }

    public LookUpColumnInfo this[string aFieldName]
    {
      get
      {
        foreach (LookUpColumnInfo lColumn in List) if (lColumn.FieldName == aFieldName) return lColumn;
        return null;
      }
    }

    public int Add(LookUpColumnInfo aColumn) { return List.Add(aColumn); }
    public void AddRange(LookUpColumnInfo[] aColumns) { foreach (var lColumn in aColumns) List.Add(lColumn); }
  }
}
