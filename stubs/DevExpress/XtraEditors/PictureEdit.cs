// Stand-in for DevExpress XtraEditors' PictureEdit: a WinForms PictureBox whose Image is the EditValue.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
  public class PictureEdit : BaseEdit
  {
    private readonly PictureBox FBox = new PictureBox { SizeMode = PictureBoxSizeMode.Normal };

    public PictureEdit()
    {
      SetInnerControl(FBox);
      Size = new Size(100, 96);
      OnPropertiesChanged();
    }

    public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPictureEdit(); }

    public Image Image { get { return EditValue as Image; } set { EditValue = value; } }

    protected override void UpdateDisplay()
    {
      var lImage = EditValue as Image;
      var lBytes = EditValue as byte[];
      if (lImage == null && lBytes != null) lImage = Image.FromStream(new System.IO.MemoryStream(lBytes));
      FBox.Image = lImage;
    }

    protected override void OnPropertiesChanged()
    {
      FBox.SizeMode = Properties.SizeMode;
      FBox.BorderStyle = InnerBorderStyle;
      base.OnPropertiesChanged();
    }

    protected override void OnAppearanceChanged()
    {
      base.OnAppearanceChanged();
      if (Properties.Appearance.HasBackColor) FBox.BackColor = Properties.Appearance.BackColor;
    }
  }
}
