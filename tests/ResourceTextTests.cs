/*
 * Checks two things the screens rely on in their resources: every format text has one slot for
 * each value its caller passes, and two grid pages keep their category column hidden. The first
 * test formats each text with numbered marker values and asserts that every marker shows and no
 * brace-digit slot is left. The second reads a grid column's stored Visible value from each page's
 * resources.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using Quest.Tuning.Oracle.UIA;
using Xunit;

namespace OptimizeIndexes.Tests
{
  /// <summary>
  /// The texts the screens show with values in them: each has one slot for each value its caller passes to
  /// string.Format, and a text shown as it is has none.
  /// </summary>
  public class ResourceTextTests
  {
    [Fact]
    public void EachTextShowsEveryValueItsCallerPassesAndNoSlot()
    {
      // The report's two labels are read from its resources by key; a missing key gives null, and
      // string.Format then throws for that entry.
      ComponentResourceManager lReport = new ComponentResourceManager(typeof(rptOptimzeIndexesReport));
      // The text's name, the text, and how many values its caller passes (0: shown without string.Format).
      Tuple<string, string, int>[] lTexts =
      {
        Tuple.Create(nameof(rcUIA.PrimaryGoalSQLImprovement), rcUIA.PrimaryGoalSQLImprovement, 1),
        Tuple.Create(nameof(rcUIA.ResultSummary), rcUIA.ResultSummary, 3),
        Tuple.Create(nameof(rcUIA.lblRecommenedIndexes), rcUIA.lblRecommenedIndexes, 1),
        Tuple.Create(nameof(rcUIA.EstimatedResourceReductionFor0ImpactedSQL), rcUIA.EstimatedResourceReductionFor0ImpactedSQL, 1),
        Tuple.Create(nameof(rcUIA.EstimatedResourceReductionFor0ImpactedSQL1), rcUIA.EstimatedResourceReductionFor0ImpactedSQL1, 1),
        Tuple.Create(nameof(rcUIA.EstimatedResourceReductionFor0ImpactedSQL2), rcUIA.EstimatedResourceReductionFor0ImpactedSQL2, 1),
        Tuple.Create(nameof(rcUIA.OtherTableIndexes01), rcUIA.OtherTableIndexes01, 2),
        Tuple.Create(nameof(rcUIA.WorkloadOn), rcUIA.WorkloadOn, 1),
        Tuple.Create(nameof(rcUIA.ClickToSelectModuleUnder0In1), rcUIA.ClickToSelectModuleUnder0In1, 2),
        Tuple.Create(nameof(rcUIA.ClickToSelectActionUnder0In1), rcUIA.ClickToSelectActionUnder0In1, 2),
        Tuple.Create(nameof(rcUIA.ActionUnder0In1), rcUIA.ActionUnder0In1, 2),
        Tuple.Create(nameof(rcUIA.SQLStateDisplay), rcUIA.SQLStateDisplay, 1),
        Tuple.Create(nameof(rcUIA._01), rcUIA._01, 2),
        Tuple.Create(nameof(rcUIA.IndexSearchScheduledToRun), rcUIA.IndexSearchScheduledToRun, 1),
        Tuple.Create(nameof(rcUIA.SearchTimeDistributionBetweenBTreeAndBitmapIndexes0OLTP1DataWarehouse), rcUIA.SearchTimeDistributionBetweenBTreeAndBitmapIndexes0OLTP1DataWarehouse, 2),
        Tuple.Create(nameof(rcUIA.SearchTimeDistributionBetweenBTreeAndBitmapIndexesAutoDetect), rcUIA.SearchTimeDistributionBetweenBTreeAndBitmapIndexesAutoDetect, 0),
        Tuple.Create(nameof(rcUIA.SearchTimeDistributionBetweenBTreeAndBitmapIndexesNoBitmap), rcUIA.SearchTimeDistributionBetweenBTreeAndBitmapIndexesNoBitmap, 0),
        Tuple.Create(nameof(rcUIA.AConnectionWithSavedPasswordIsRequiredForScheduledRunsSavePasswordAndContinue), rcUIA.AConnectionWithSavedPasswordIsRequiredForScheduledRunsSavePasswordAndContinue, 0),
        Tuple.Create(nameof(rcUIA.AnIndexSearchForSQLWorkload0IsCurrentlyRunningYouCanRunOrScheduleOnlyOneIndexSearchAtATimeContinuingWillStopThatSQLWorkloadSIndexSearchDoYouWishToContinue), rcUIA.AnIndexSearchForSQLWorkload0IsCurrentlyRunningYouCanRunOrScheduleOnlyOneIndexSearchAtATimeContinuingWillStopThatSQLWorkloadSIndexSearchDoYouWishToContinue, 1),
        Tuple.Create(nameof(rcUIA.ScanOptionSSelected), rcUIA.ScanOptionSSelected, 0),
        Tuple.Create(nameof(rcUIA.DeleteWorkload), rcUIA.DeleteWorkload, 1),
        Tuple.Create(nameof(rcUIA.CountSet), rcUIA.CountSet, 1),
        Tuple.Create(nameof(rcUIA.Projection_Total), rcUIA.Projection_Total, 1),
        Tuple.Create(nameof(rcUIA.ResetCollectQ), rcUIA.ResetCollectQ, 1),
        Tuple.Create(nameof(rcUIA._0SQLImprovedOutOf1Affected), rcUIA._0SQLImprovedOutOf1Affected, 2),
        Tuple.Create(nameof(rcUIA_TempForReport.lblRecommenedIndexes), rcUIA_TempForReport.lblRecommenedIndexes, 1),
        Tuple.Create(nameof(rcUIA_TempForReport.lblRecommenedIndex), rcUIA_TempForReport.lblRecommenedIndex, 1),
        Tuple.Create(nameof(rcUIA_TempForReport.lblRecommendedIndexDetailsHeader), rcUIA_TempForReport.lblRecommendedIndexDetailsHeader, 2),
        Tuple.Create(nameof(rcUIA_TempForReport.lblImpactedSQLDetails_Header), rcUIA_TempForReport.lblImpactedSQLDetails_Header, 3),
        Tuple.Create(nameof(rcUIA_TempForReport.C_ScriptIntroduction), rcUIA_TempForReport.C_ScriptIntroduction, 1),
        Tuple.Create(nameof(rcUIA_TempForReport.Projection_Total), rcUIA_TempForReport.Projection_Total, 1),
        Tuple.Create("lblDateValue.Text", lReport.GetString("lblDateValue.Text"), 1),
        Tuple.Create("lblSetName.Text", lReport.GetString("lblSetName.Text"), 1),
      };

      // Each entry either fails its assertion or throws, so the first bad text stops the test with
      // its own message.
      foreach (Tuple<string, string, int> lText in lTexts)
      {
        // The markers are distinct, "<value 0>" and "<value 1>" for a count of 2, so a text that
        // uses {0} twice instead of {0} and {1} leaves "<value 1>" out and fails.
        object[] lValues = Enumerable.Range(0, lText.Item3).Select(i => (object)("<value " + i + ">")).ToArray();
        // With a count of 0 the text is checked as it is, so a plain text that holds "{0}" still
        // fails; a slot such as {2} with a count of 2 makes string.Format throw a FormatException.
        string lShown = lValues.Length == 0 ? lText.Item2 : string.Format(lText.Item2, lValues);
        // The pattern matches any '{' followed by a digit left after formatting; an escaped
        // "{{0}}" formats to "{0}" and fails too.
        Assert.True(lValues.All(v => lShown.Contains((string)v)) && !Regex.IsMatch(lShown, @"\{\d"), lText.Item1 + " shows \"" + lShown + "\"");
      }
    }

    [Fact]
    public void TheOtherIndexGridsShowTheirCategoryOnlyInTheGroupRowNotAsItsCodeName()
    {
      // Both pages are checked the same way, and the failure message names the page.
      foreach (Type lPage in new[] { typeof(ucUIAGenDetailSQLMidUI), typeof(ucUIAGenDetailIndexMidUI) })
      {
        // GetObject returns the stored design-time value, so if the page's resources have no such
        // entry, unboxing the null throws instead of asserting.
        Assert.False((bool)new ComponentResourceManager(lPage).GetObject("grdColIndexCategory.Visible"), lPage.Name);
      }
    }
  }
}
