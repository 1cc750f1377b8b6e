// Stand-in for DevExpress Utils' Images: the keyed image list of an ImageCollection.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
  public class Images : List<Image>
  {
    private readonly Dictionary<int, string> FKeys = new Dictionary<int, string>();

    public void SetKeyName(int aIndex, string aName) { FKeys[aIndex] = aName; }

    public Image this[string aKey]
    {
      get
      {
        foreach (var lPair in FKeys) if (lPair.Value == aKey && lPair.Key < Count) return base[lPair.Key];
        return null;
      }
    }

    public Image GetImage(int aIndex) { return aIndex >= 0 && aIndex < Count ? base[aIndex] : null; }
  }
}
