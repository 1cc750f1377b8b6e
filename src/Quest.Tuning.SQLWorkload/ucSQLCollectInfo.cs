using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// What a workload holds: its source (a link to the collection criteria) with the source connection, the SQL in
  /// the workload (a link to the SQL list), how many were collected and ignored, and the used SQL per statement type.
  /// </summary>
  public class ucSQLCollectInfo : BaseXtraUserControl
  {
    private const string Z_LinkCriteria = "Criteria";
    private const string Z_LinkSQL = "SQL";
    private readonly DevExpressRichTextEdit FSource = new DevExpressRichTextEdit();
    private readonly DevExpressRichTextEdit FWorkload = new DevExpressRichTextEdit();
    private readonly Label FTypes = new Label();
    private List<object> FTypeList = new List<object>();
    private List<string> FTypeNames = new List<string>();
    private string FRtfInWorkload;
    private string FRtfInWorkloadWithIgnored;
    private string FLinkText = string.Empty;
    private string FConnectionText = string.Empty;

    public event LinkClickedEventHandler OpenLinkCriteria;
    public event LinkClickedEventHandler OpenLinkSQL;

    public ucSQLCollectInfo()
    {
      foreach (DevExpressRichTextEdit lEdit in new[] { FSource, FWorkload })
      {
        lEdit.Dock = DockStyle.Top;
        lEdit.BorderStyle = BorderStyle.None;
        lEdit.ReadOnly = true;
        lEdit.ScrollBars = RichTextBoxScrollBars.None;
        lEdit.AllowFocus = false;
        lEdit.Transparent = true;
        lEdit.AutoSizeMode = RichEditAutoSizeMode.Height;
        lEdit.LinkClicked += RichEdit_LinkClicked;
      }
      FTypes.Dock = DockStyle.Top;
      FTypes.AutoSize = true;
      FTypes.Padding = new Padding(0, 2, 0, 2);
      Controls.Add(FTypes);
      Controls.Add(FWorkload);
      Controls.Add(FSource);
      Size = new Size(300, 70);
    }

    /// <summary>
    /// The statement types counted (aTypes, TSQLStatementType values) with their names, and the RTF templates of the
    /// workload line: {0} the SQL link; with ignored SQL also {1} collected and {2} ignored.
    /// </summary>
    public void Init(List<object> aTypes, List<string> aTypeNames, string aRtfInWorkload, string aRtfInWorkloadWithIgnored)
    {
      FTypeList = aTypes ?? new List<object>();
      FTypeNames = aTypeNames ?? new List<string>();
      FRtfInWorkload = aRtfInWorkload;
      FRtfInWorkloadWithIgnored = aRtfInWorkloadWithIgnored;
      ShowSource();
    }

    public void DisplaySQLWorkload(SQLCounters aCounters)
    {
      int lUsed = aCounters == null ? 0 : aCounters.UsedSQL;
      RichEditLink lLink = new RichEditLink(lUsed + " SQL", Z_LinkSQL);
      if (aCounters != null && aCounters.IgnoredSQL > 0 && FRtfInWorkloadWithIgnored != null)
        FWorkload.RtfFormatWithLink(FRtfInWorkloadWithIgnored, lLink, aCounters.CollectedSQL, aCounters.IgnoredSQL);
      else if (FRtfInWorkload != null)
        FWorkload.RtfFormatWithLink(FRtfInWorkload, lLink);
      StringBuilder lTypes = new StringBuilder();
      // The types the workload holds, e.g. "SELECT: 12  UPDATE: 3".
      for (int i = 0; i < FTypeList.Count && aCounters != null; i++)
      {
        int lCount = aCounters.GetUsedSQL((TSQLStatementType)FTypeList[i]);
        if (lCount == 0)
          continue;
        if (lTypes.Length > 0)
          lTypes.Append("  ");
        lTypes.Append(i < FTypeNames.Count ? FTypeNames[i] : FTypeList[i].ToString()).Append(": ").Append(lCount);
      }
      FTypes.Text = lTypes.ToString();
      FitTypes();
    }

    /// <summary>
    /// Mono sizes a label to one line whatever its MaximumSize: the line is made as high as its text wrapped at that width.
    /// </summary>
    private void FitTypes()
    {
      FTypes.MinimumSize = new Size(0, FTypes.GetPreferredSize(new Size(FTypes.MaximumSize.Width, 0)).Height);
    }

    /// <summary>
    /// The source's name, shown as the link to the criteria; empty hides the source line.
    /// </summary>
    public void SetLinkText(string aText)
    {
      FLinkText = aText ?? string.Empty;
      ShowSource();
    }

    public void SetConnectionText(string aText)
    {
      FConnectionText = aText ?? string.Empty;
      ShowSource();
    }

    private void ShowSource()
    {
      // Visible reads false while the page is hidden (another tab shown): the text, not Visible, says whether to write it.
      FSource.Visible = FLinkText.Length > 0;
      if (FLinkText.Length > 0)
        FSource.RtfFormatWithLink(RTF.WrapInHeader("Source: {0} {1}"), new RichEditLink(FLinkText, Z_LinkCriteria), FConnectionText);
    }

    protected override void OnResize(EventArgs e)
    {
      base.OnResize(e);
      FTypes.MaximumSize = new Size(Math.Max(1, Width), 0);
      FitTypes();
    }

    private void RichEdit_LinkClicked(object sender, LinkClickedEventArgs e)
    {
      if (sender == FSource)
        OpenLinkCriteria?.Invoke(this, e);
      else
        OpenLinkSQL?.Invoke(this, e);
    }
  }
}
