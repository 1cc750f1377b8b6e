// Stand-in for DevExpress XtraPrinting's PaddingInfo: inner spacing of a report control, in report units.
namespace DevExpress.XtraPrinting
{
  public struct PaddingInfo
  {
    public PaddingInfo(int aLeft, int aRight, int aTop, int aBottom, float aDpi)
    {
      Left = aLeft;
      Right = aRight;
      Top = aTop;
      Bottom = aBottom;
      Dpi = aDpi;
    }

    public PaddingInfo(int aLeft, int aRight, int aTop, int aBottom) : this(aLeft, aRight, aTop, aBottom, 100f)
    {
    }

    public int Left { get; set; }
    public int Right { get; set; }
    public int Top { get; set; }
    public int Bottom { get; set; }
    public float Dpi { get; set; }

    public int All
    {
      get { return Left == Right && Left == Top && Left == Bottom ? Left : -1; }
      set { Left = Right = Top = Bottom = value; }
    }
  }
}
