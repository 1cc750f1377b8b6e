using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.Tuning.Common;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLWorkload;

namespace Quest.Tuning.Oracle.UIA
{
  /// <summary>
  /// The index script page of a result: one row per recommended index whose name, schema and tablespace the user
  /// may change (kept with the result through SaveGenUserData/LoadGenUserData in Gen.ScriptUserData; tablespaces
  /// from GetTablespaceList), and the CREATE INDEX script built from them, to copy or print. It also gives the
  /// report the script of a result (UIToUI.GetIndexScriptText).
  /// </summary>
  public class ucUIAGenIndexScriptMidUI : UIAGenDetailMidLvl
  {
    private const string Z_Layout_Split = "UIAIndexScriptSplit.xml";
    private static SplitContainerControl FSplitContainerFromLayout;
    private static bool FIsSplitLayoutLoaded;

    private readonly SplitContainerControl splitContainerControl1;
    private readonly DataGridView grdIndexes;
    private readonly TextBox txtScript;
    private readonly DataGridViewComboBoxColumn colSchema;
    private readonly DataGridViewTextBoxColumn colName;
    private readonly DataGridViewComboBoxColumn colTablespace;
    private Gen FGen;
    private bool FFilling;

    public ucUIAGenIndexScriptMidUI()
    {
      splitContainerControl1 = new SplitContainerControl { Dock = DockStyle.Fill, Horizontal = false, SplitterPosition = 180 };
      grdIndexes = new DataGridView
      {
        Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
        AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, SelectionMode = DataGridViewSelectionMode.CellSelect,
        EditMode = DataGridViewEditMode.EditOnEnter, BackgroundColor = Color.White
      };
      colSchema = new DataGridViewComboBoxColumn { HeaderText = "Index schema", FlatStyle = FlatStyle.Flat };
      colName = new DataGridViewTextBoxColumn { HeaderText = "Index name" };
      colTablespace = new DataGridViewComboBoxColumn { HeaderText = "Tablespace", FlatStyle = FlatStyle.Flat };
      grdIndexes.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Table", ReadOnly = true });
      grdIndexes.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Columns", ReadOnly = true });
      grdIndexes.Columns.AddRange(new DataGridViewColumn[] { colSchema, colName, colTablespace });
      grdIndexes.CellValueChanged += grdIndexes_CellValueChanged;
      // A pick in a list, with the mouse or the keys, is committed at once, so it reaches the script without leaving the
      // cell (Mono's list does not mark the cell dirty, and tells only of a mouse pick as committed). Both lists share one
      // editing control. A list takes the keys as it shows in its cell, closed or open: Mono's grid does not give its editing
      // control the keyboard, and hands each key it keeps to the list as well as moving to the next row with it.
      grdIndexes.EditingControlShowing += (s, e) =>
      {
        ComboBox lList = e.Control as ComboBox;
        if (lList == null)
          return;
        lList.SelectedIndexChanged -= List_SelectedIndexChanged;
        lList.SelectedIndexChanged += List_SelectedIndexChanged;
        lList.VisibleChanged -= List_VisibleChanged;
        lList.VisibleChanged += List_VisibleChanged;
      };
      txtScript = new TextBox
      {
        Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both,
        BackColor = Color.White, Font = new Font(FontFamily.GenericMonospace, 9f)
      };
      splitContainerControl1.Panel1.Controls.Add(grdIndexes);
      splitContainerControl1.Panel2.Controls.Add(txtScript);
      Controls.Add(splitContainerControl1);
    }

    private void List_SelectedIndexChanged(object sender, EventArgs e)
    {
      grdIndexes.CommitEdit(DataGridViewDataErrorContexts.Commit);
    }

    private void List_VisibleChanged(object sender, EventArgs e)
    {
      ((ComboBox)sender).Focus();
    }

    #region Content
    /// <summary>
    /// Shows the indexes of aGen with the user's changes, loading them first when the result does not hold them.
    /// </summary>
    public void Set(Gen aGen)
    {
      FGen = aGen;
      if (aGen != null)
      {
        EnsureIndexes(aGen);
        EnsureUserData(aGen);
      }
      FillGrid();
      txtScript.Text = GetScriptText(aGen);
    }

    private void EnsureUserData(Gen aGen)
    {
      if (aGen.ScriptUserData != null || CurrentSet == null)
        return;
      List<Set> lReply = ExecuteInController(UIACommand.LoadGenUserData, GenRequest(aGen)) as List<Set>;
      if (TCommon.HasElement(lReply) && lReply[0] != null && TCommon.HasElement(lReply[0].Gens) && lReply[0].Gens[0] != null)
        aGen.ScriptUserData = lReply[0].Gens[0].ScriptUserData;
      if (aGen.ScriptUserData == null)
        aGen.ScriptUserData = new ScriptUserData();
    }

    /// <summary>
    /// An index as the script uses it: the user's name, schema and tablespace where changed.
    /// </summary>
    private static RecommendedIndex Effective(Gen aGen, RecommendedIndex aIndex)
    {
      RecommendedIndex lCustom = aGen.ScriptUserData == null ? null : aGen.ScriptUserData.GetIndexCustomValue(aIndex.ID);
      if (lCustom == null)
        return aIndex;
      RecommendedIndex lIndex = new RecommendedIndex(aIndex.ID)
      {
        Name = lCustom.Name, Schema = lCustom.Schema, Tablespace = lCustom.Tablespace, TableSchema = aIndex.TableSchema,
        TableName = aIndex.TableName, Columns = aIndex.Columns, IndexTypeString = aIndex.IndexTypeString, DropScript = aIndex.DropScript
      };
      return lIndex;
    }

    private void FillGrid()
    {
      FFilling = true;
      grdIndexes.Rows.Clear();
      if (FGen != null && FGen.Indexes != null && CurrentSet != null)
      {
        List<string> lSchemas = IsConnected(CurrentSet.ConnectionProfile) ? GetSchemaFromDB(CurrentSet.ConnectionProfile, true) : new List<string>();
        List<string> lTablespaces = GetTablespaces();
        foreach (RecommendedIndex lIndex in FGen.Indexes)
        {
          RecommendedIndex lShown = Effective(FGen, lIndex);
          DataGridViewRow lRow = new DataGridViewRow { Tag = lIndex };
          lRow.CreateCells(grdIndexes, lIndex.Table, lIndex.ColumnsString, lShown.Schema, lShown.Name, lShown.Tablespace ?? string.Empty);
          FillChoices((DataGridViewComboBoxCell)lRow.Cells[colSchema.Index], lSchemas, lShown.Schema, lIndex.Schema);
          FillChoices((DataGridViewComboBoxCell)lRow.Cells[colTablespace.Index], lTablespaces, lShown.Tablespace ?? string.Empty, string.Empty);
          grdIndexes.Rows.Add(lRow);
        }
      }
      FFilling = false;
    }

    private static void FillChoices(DataGridViewComboBoxCell aCell, List<string> aChoices, params string[] aAlso)
    {
      List<string> lItems = new List<string>(aAlso.Distinct());
      foreach (string lChoice in aChoices)
        if (!lItems.Contains(lChoice))
          lItems.Add(lChoice);
      aCell.Items.AddRange(lItems.ToArray());
    }

    /// <summary>
    /// The tablespaces of the set's database; an empty choice keeps the schema's default tablespace.
    /// </summary>
    private List<string> GetTablespaces()
    {
      Set lSet = CurrentSet.IDCopy();
      lSet.ConnectionProfile = CurrentSet.ConnectionProfile;
      List<string> lList = ExecuteInController(UIACommand.GetTablespaceList, lSet) as List<string>;
      return lList ?? new List<string>();
    }

    /// <summary>
    /// A changed cell becomes the user's value of that index (an empty name goes back to the recommended one),
    /// is stored with the result and rebuilds the script.
    /// </summary>
    private void grdIndexes_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      if (FFilling || e.RowIndex < 0 || FGen == null)
        return;
      DataGridViewRow lRow = grdIndexes.Rows[e.RowIndex];
      RecommendedIndex lIndex = (RecommendedIndex)lRow.Tag;
      string lName = Convert.ToString(lRow.Cells[colName.Index].Value).Trim().ToUpperInvariant();
      if (lName.Length == 0)
        lName = lIndex.Name;
      RecommendedIndex lCustom = new RecommendedIndex(lIndex.ID)
      {
        Name = lName, Schema = Convert.ToString(lRow.Cells[colSchema.Index].Value), Tablespace = Convert.ToString(lRow.Cells[colTablespace.Index].Value)
      };
      if (FGen.ScriptUserData == null)
        FGen.ScriptUserData = new ScriptUserData();
      FGen.ScriptUserData.AddIndexCustomValue(lCustom);
      if (e.ColumnIndex == colName.Index && !Equals(lRow.Cells[colName.Index].Value, lName))
      {
        FFilling = true;
        lRow.Cells[colName.Index].Value = lName;
        FFilling = false;
      }
      ExecuteInController(UIACommand.SaveGenUserData, GenRequest(FGen));
      txtScript.Text = GetScriptText(FGen);
    }

    /// <summary>
    /// The CREATE INDEX script of aGen's recommended indexes; the indexes marked for it get a DROP statement in a
    /// closing section, commented out so running the script does not undo it.
    /// </summary>
    private string GetScriptText(Gen aGen)
    {
      if (aGen == null || aGen.Indexes == null)
        return string.Empty;
      StringBuilder lScript = new StringBuilder();
      lScript.AppendLine("-- " + rcUIA.IndexScript + (CurrentSet != null ? ": " + CurrentSet.Name : string.Empty) + " (" + aGen.ResultTime + ")");
      lScript.AppendLine("-- " + string.Format(rcUIA_TempForReport.C_ScriptIntroduction, DateTime.Now));
      lScript.AppendLine();
      List<RecommendedIndex> lDrops = new List<RecommendedIndex>();
      foreach (RecommendedIndex lIndex in aGen.Indexes)
      {
        RecommendedIndex lShown = Effective(aGen, lIndex);
        // A B-tree index ("NORMAL") is created without a type keyword.
        string lType = string.IsNullOrEmpty(lShown.IndexTypeString) || lShown.IndexTypeString == UIAGenDetailIdxMidUIConsts.NORMAL ? string.Empty : lShown.IndexTypeString.ToUpperInvariant() + " ";
        lScript.Append("CREATE " + lType + "INDEX " + lShown.SchemaDotIndexName + " ON " + lShown.Table + " (" + lShown.ColumnsString + ")");
        if (!string.IsNullOrEmpty(lShown.Tablespace))
          lScript.Append(" TABLESPACE " + lShown.Tablespace);
        lScript.AppendLine(";");
        if (lShown.DropScript)
          lDrops.Add(lShown);
      }
      if (lDrops.Count > 0)
      {
        lScript.AppendLine();
        lScript.AppendLine("-- Drop script: removes these indexes from the database again");
        foreach (RecommendedIndex lIndex in lDrops)
          lScript.AppendLine("-- DROP INDEX " + lIndex.SchemaDotIndexName + ";");
      }
      return lScript.ToString();
    }
    #endregion

    #region Copy and print
    public void CopyScript()
    {
      if (!string.IsNullOrEmpty(txtScript.Text))
        Clipboard.SetText(txtScript.Text);
    }

    /// <summary>
    /// Prints the script in a fixed-width font, long lines wrapped, after the user picked the printer; a printing
    /// error is shown to the user.
    /// </summary>
    public void PrintScript()
    {
      List<string> lLines = new List<string>(txtScript.Text.Replace("\r", string.Empty).Split('\n'));
      int lNext = 0;
      using (Font lFont = new Font(FontFamily.GenericMonospace, 9f))
      using (PrintDocument lDocument = new PrintDocument { DocumentName = rcUIA.IndexScript })
      using (PrintDialog lDialog = new PrintDialog { Document = lDocument, UseEXDialog = true })
      {
        lDocument.PrintPage += (s, e) =>
        {
          float lHeight = lFont.GetHeight(e.Graphics);
          int lWidth = Math.Max(10, (int)(e.MarginBounds.Width / e.Graphics.MeasureString("MMMMMMMMMM", lFont).Width * 10));
          float lY = e.MarginBounds.Top;
          while (lNext < lLines.Count && lY + lHeight <= e.MarginBounds.Bottom)
          {
            string lLine = lLines[lNext];
            if (lLine.Length > lWidth)
            {
              lLines.Insert(lNext + 1, "    " + lLine.Substring(lWidth));
              lLine = lLine.Substring(0, lWidth);
            }
            e.Graphics.DrawString(lLine, lFont, Brushes.Black, e.MarginBounds.Left, lY);
            lY += lHeight;
            lNext++;
          }
          e.HasMorePages = lNext < lLines.Count;
        };
        if (lDialog.ShowDialog(this) == DialogResult.OK)
        {
          try
          {
            lDocument.Print();
          }
          catch (Exception ex)
          {
            ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
          }
        }
      }
    }
    #endregion

    #region Layout
    public void SaveLayout()
    {
      SaveLoadLayout.SaveSplitContainerControl(splitContainerControl1, Z_Layout_Split);
    }

    public void LoadLayout()
    {
      FIsSplitLayoutLoaded = false;
      FSplitContainerFromLayout = null;
      LoadSplitLayout();
    }

    public static void ResetLayout()
    {
      SaveLoadLayout.DeleteLayout(Z_Layout_Split);
      FIsSplitLayoutLoaded = false;
      FSplitContainerFromLayout = null;
    }

    /// <summary>
    /// Puts the splitter where the user left it, once the page is tall enough for it.
    /// </summary>
    public void LoadSplitLayout()
    {
      if (FIsSplitLayoutLoaded)
        return;
      if (FSplitContainerFromLayout == null)
      {
        FSplitContainerFromLayout = new SplitContainerControl { SplitterPosition = splitContainerControl1.SplitterPosition };
        SaveLoadLayout.LoadSplitContainerControlLayout(TOracleCommon.rsLayoutsRM, FSplitContainerFromLayout, Z_Layout_Split);
      }
      if (splitContainerControl1.Height > FSplitContainerFromLayout.SplitterPosition)
      {
        splitContainerControl1.SplitterPosition = FSplitContainerFromLayout.SplitterPosition;
        FIsSplitLayoutLoaded = true;
      }
    }
    #endregion

    public override object ExecuteInUIFromUserControl(object aAction, object aObject)
    {
      if (aAction is UIToUI && (UIToUI)aAction == UIToUI.GetIndexScriptText)
      {
        Gen lGen = aObject as Gen;
        if (lGen != null)
          EnsureUserData(lGen);
        return GetScriptText(lGen);
      }
      return null;
    }
  }
}
