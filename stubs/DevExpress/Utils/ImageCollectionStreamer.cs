// Stand-in for DevExpress Utils' ImageCollectionStreamer: the designer's serialized image list (a placeholder holding images).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace DevExpress.Utils
{
  [TypeConverter(typeof(ImageCollectionStreamerConverter))]
  public class ImageCollectionStreamer
  {
    public ImageCollectionStreamer() { }
    public ImageCollectionStreamer(IEnumerable<Image> aImages) { if (aImages != null) Images.AddRange(aImages); }
    public List<Image> Images { get; } = new List<Image>();
  }

  /// <summary>A .resx entry holds the list as the bytes of one picture: its square images side by side.</summary>
  public class ImageCollectionStreamerConverter : TypeConverter
  {
    public override bool CanConvertFrom(ITypeDescriptorContext aContext, Type aSourceType)
    {
      return aSourceType == typeof(byte[]) || base.CanConvertFrom(aContext, aSourceType);
    }

    /// <summary>
    /// Unlike DevExpress's own serialized ImageStream data, this stub reads the bytes as one
    /// picture cut into squares: a 50×16 strip gives three 16×16 images, dropping two columns.
    /// </summary>
    public override object ConvertFrom(ITypeDescriptorContext aContext, CultureInfo aCulture, object aValue)
    {
      byte[] lBytes = aValue as byte[];
      if (lBytes == null)
        return base.ConvertFrom(aContext, aCulture, aValue);
      ImageCollectionStreamer lList = new ImageCollectionStreamer();
      using (Bitmap lStrip = new Bitmap(new MemoryStream(lBytes)))
      {
        for (int x = 0; x + lStrip.Height <= lStrip.Width; x += lStrip.Height)
        {
          Bitmap lImage = new Bitmap(lStrip.Height, lStrip.Height);
          using (Graphics lGraphics = Graphics.FromImage(lImage))
            lGraphics.DrawImage(lStrip, new Rectangle(0, 0, lImage.Width, lImage.Height), new Rectangle(x, 0, lImage.Width, lImage.Height), GraphicsUnit.Pixel);
          lList.Images.Add(lImage);
        }
      }
      return lList;
    }
  }
}
