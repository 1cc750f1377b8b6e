// Stand-in for DevExpress XtraReports' XRPictureBox: prints an image; with Sizing AutoSize (or Normal) the
// control takes the image's own size, converted to hundredths of an inch.
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
  public class XRPictureBox : XRControl
  {
    private Image FImage;
    private ImageSizeMode FSizing;

    public Image Image
    {
      get { return FImage; }
      set
      {
        FImage = value;
        FitToImage();
      }
    }

    public ImageSizeMode Sizing
    {
      get { return FSizing; }
      set
      {
        FSizing = value;
        FitToImage();
      }
    }

    private void FitToImage()
    {
      if (FImage != null && FSizing == ImageSizeMode.AutoSize)
        SizeF = new SizeF(FImage.Width * 100f / Dpi(FImage.HorizontalResolution), FImage.Height * 100f / Dpi(FImage.VerticalResolution));
    }

    private static float Dpi(float aResolution)
    {
      return aResolution > 1 ? aResolution : 96f;
    }
  }
}
