// Stand-in for DevExpress Utils' ImageCollectionStreamer: the designer's serialized image list (a placeholder holding images).
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
  public class ImageCollectionStreamer
  {
    public ImageCollectionStreamer() { }
    public ImageCollectionStreamer(IEnumerable<Image> aImages) { if (aImages != null) Images.AddRange(aImages); }
    public List<Image> Images { get; } = new List<Image>();
  }
}
