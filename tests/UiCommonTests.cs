/*
 * Tests SaveLoadLayout and the RTF helpers against a temporary settings folder. The constructor
 * creates a unique folder under the temp path and points TParaBase.SettingsFolderVariable at it,
 * so layouts are written there. Dispose deletes the folder with everything in it. The Settings
 * collection keeps these tests from running in parallel with others that set that variable.
 */
using System;
using System.IO;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common;
using Quest.Tuning.Preferences;
using Xunit;

namespace OptimizeIndexes.Tests
{
  /// <summary>
  /// The shared UI helpers with logic of their own: layouts kept in files, RTF templates filled in.
  /// </summary>
  [Collection("Settings")]
  public class UiCommonTests : IDisposable
  {
    /// <summary>
    /// The GUID in "N" form gives each test instance a folder of its own.
    /// </summary>
    private readonly string FFolder = Path.Combine(Path.GetTempPath(), "ui-tests-" + Guid.NewGuid().ToString("N"));

    public UiCommonTests()
    {
      Directory.CreateDirectory(FFolder);
      Environment.SetEnvironmentVariable(TParaBase.SettingsFolderVariable, FFolder);
    }

    public void Dispose()
    {
      Directory.Delete(FFolder, true);
    }

    private static GridView NewView()
    {
      GridView lView = new GridView();
      // Field names drop the "col" prefix ("colName" gives "Name"); width 100 and visible are the
      // defaults asserted after a delete.
      foreach (string lName in new[] { "colName", "colState", "colTime" })
        lView.Columns.Add(new GridColumn { Name = lName, FieldName = lName.Substring(3), Width = 100, Visible = true });
      return lView;
    }

    [Fact]
    public void GridLayoutSurvivesSaveAndLoadUntilDeleted()
    {
      GridView lSaved = NewView();
      lSaved.Columns.ColumnByName("colName").Width = 240;
      lSaved.Columns.ColumnByName("colState").Visible = false;
      lSaved.Columns.ColumnByName("colTime").VisibleIndex = 0;
      SaveLoadLayout.SaveGridView(lSaved, "UIAHomeGrid.xml");
      // Layouts go to a Layouts subfolder of the settings folder.
      Assert.True(File.Exists(Path.Combine(FFolder, "Layouts", "UIAHomeGrid.xml")));

      GridView lLoaded = NewView();
      SaveLoadLayout.LoadGridView(null, lLoaded, "UIAHomeGrid.xml");
      Assert.Equal(240, lLoaded.Columns.ColumnByName("colName").Width);
      Assert.False(lLoaded.Columns.ColumnByName("colState").Visible);
      Assert.Equal(0, lLoaded.Columns.ColumnByName("colTime").VisibleIndex);

      // After deletion, loading leaves the view at its defaults.
      SaveLoadLayout.DeleteLayout("UIAHomeGrid.xml");
      GridView lDefault = NewView();
      SaveLoadLayout.LoadGridView(null, lDefault, "UIAHomeGrid.xml");
      Assert.Equal(100, lDefault.Columns.ColumnByName("colName").Width);
      Assert.True(lDefault.Columns.ColumnByName("colState").Visible);
    }

    [Fact]
    public void MultiversionLayoutKeepsThisVersionsEntry()
    {
      GridView lSaved = NewView();
      lSaved.Columns.ColumnByName("colState").Width = 77;
      // Width 77 goes into the multiversion file as well; the later save with 55 writes only
      // Grid.xml.
      SaveLoadLayout.SaveGridViewAndMultiversionLayout(lSaved, "Grid.xml", "GridMultiversion.xml");
      lSaved.Columns.ColumnByName("colState").Width = 55;
      SaveLoadLayout.SaveGridView(lSaved, "Grid.xml");

      GridView lLoaded = NewView();
      SaveLoadLayout.LoadGridViewAndMultiversionLayout(null, lLoaded, "Grid.xml", "GridMultiversion.xml");
      // Loading the pair gives 77, the entry kept for this version, not Grid.xml's 55.
      Assert.Equal(77, lLoaded.Columns.ColumnByName("colState").Width);
      Assert.False(SaveLoadLayout.DeleteLookUpEditLayoutInCommon("GridMultiversion.xml"));
    }

    [Fact]
    public void RtfTemplatesTakeValuesForBothPlaceholderForms()
    {
      // The escaped "\{1\}" after the wrapped template is the second placeholder form; both get 3
      // and "café".
      string lRtf = DevExpressRichTextEdit.RtfFormat(RTF.WrapInHeader("{0} of {1}") + @"\{1\}", 3, "caf\u00e9");
      Assert.Contains(@"3 of caf\u233?", lRtf);
      Assert.EndsWith(@"}caf\u233?", lRtf);
      Assert.Contains(@"\b \{0\}", RTF.Template_Popup_Error);
      // Backslashes are doubled, braces escaped and a newline written as \par.
      Assert.Equal(@"a\\b\{c\}\par d", RTF.RTFEscape("a\\b{c}\nd"));
    }
  }
}
