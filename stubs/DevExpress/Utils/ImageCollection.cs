// Stand-in for DevExpress Utils' ImageCollection: a keyed list of images (the designer's image stream is a placeholder).
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
  public class ImageCollection : Component, ISupportInitialize
  {
    public ImageCollection() { }
    public ImageCollection(IContainer aContainer) { aContainer?.Add(this); }
    public Images Images { get; } = new Images();
    public Size ImageSize { get; set; } = new Size(16, 16);

    public ImageCollectionStreamer ImageStream
    {
      get { return new ImageCollectionStreamer(Images); }
      set { if (value != null && value.Images != null && value.Images != Images) foreach (var lImage in value.Images) Images.Add(lImage); }
    }

    public void BeginInit() { }
    public void EndInit() { }
  }
}
