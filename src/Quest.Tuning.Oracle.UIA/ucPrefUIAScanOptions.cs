using System.Windows.Forms;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.UIA
{
  /// <summary>
  /// Preferences page of the code scanner's default options (ucPrefWorkloadScanOpt), the ones a new manual workload
  /// starts from (UIAUtil.LoadDefaultOptions). Save stores them, as the manual input page does, when they were changed.
  /// </summary>
  public class ucPrefUIAScanOptions : ucPrefBase
  {
    private readonly ucPrefWorkloadScanOpt FScanOptions = new ucPrefWorkloadScanOpt();

    public ucPrefUIAScanOptions()
    {
      grpContent.Text = "Code scanner";
      Control lContent = FScanOptions.GetContent();
      lContent.Dock = DockStyle.Top;
      grpContent.Controls.Add(lContent);
      FScanOptions.SetSetting(UIAUtil.LoadDefaultOptions());
    }

    public void Save()
    {
      if (FScanOptions.IsSettingChanged)
      {
        ScanOptions lOptions = new ScanOptions();
        FScanOptions.GetSetting(lOptions);
        TParaUIA.Instance.UIAScanOptions = SQLWorkloadOracleCommon.Write(lOptions);
      }
    }
  }
}
