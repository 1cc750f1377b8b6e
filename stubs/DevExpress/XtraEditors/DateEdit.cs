// Stand-in for DevExpress XtraEditors' DateEdit: shows a date and picks it from a MonthCalendar drop-down.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
  public class DateEdit : PopupBaseEdit
  {
    public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemDateEdit(); }
    protected override bool IsTextDriven { get { return false; } }

    public DateTime DateTime
    {
      get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
      set { EditValue = value; }
    }

    public override string GetDisplayText(object aValue)
    {
      // The text is always the culture's short date pattern in this stub, whereas DevExpress
      // DateEdit formats by its Properties.DisplayFormat settings.
      return aValue is DateTime ? ((DateTime)aValue).ToShortDateString() : base.GetDisplayText(aValue);
    }

    protected override void OnInnerTextChanged()
    {
      DateTime lDate;
      if (Properties.TextEditStyle == DevExpress.XtraEditors.Controls.TextEditStyles.Standard && DateTime.TryParse(TextBox.Text, out lDate)) SetEditValueFromInner(lDate);
      base.OnInnerTextChanged();
    }

    protected override Control CreatePopupContent()
    {
      var lCalendar = new MonthCalendar { MaxSelectionCount = 1 };
      if (EditValue is DateTime) lCalendar.SetDate(DateTime);
      lCalendar.DateSelected += (s, e) => { ClosePopup(); DateTime = e.Start.Date.Add(DateTime.TimeOfDay); };
      return lCalendar;
    }
  }
}
