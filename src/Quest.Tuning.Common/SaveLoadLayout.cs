/*
 * Saves and restores control layouts as small files, mostly XML, named after a caller-given name
 * made safe for the file system. Every load goes through Load, which takes the saved file first,
 * then a resource entry of the same name. It treats unreadable, empty or malformed data as nothing
 * saved and leaves the control untouched. Every save goes through Save, which swallows file-system
 * errors. Grid and dock layouts use the controls' own serialization; tree, split, bar and look-up
 * layouts are small hand-built XML, matched back by column or item name. Grid layouts can also be
 * kept per program version in one multiversion file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using ActiproSoftware.UIStudio.Dock;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// Keeps the user's screen layouts (grid columns' order, width and visibility, split positions, dock sizes) as small
  /// XML files in the Layouts folder beside the settings file; a layout never saved comes from the resources given
  /// (an entry of the same name), else the screen keeps its designed layout. Deleting a file resets that layout.
  /// </summary>
  public static class SaveLoadLayout
  {
    public static string LayoutFolder
    {
      // Computed on every read under TParaBase.SettingsFolder, so layouts follow wherever the
      // settings live.
      get { return Path.Combine(TParaBase.SettingsFolder, "Layouts"); }
    }

    /// <summary>
    /// Layouts shared by several screens (the drop-down lists' layouts).
    /// </summary>
    public static string CommonLayoutFolder
    {
      get { return Path.Combine(LayoutFolder, "Common"); }
    }

    /// <summary>
    /// CommonLayoutFile builds the same kind of path under Common, so one name can exist
    /// independently in both folders.
    /// </summary>
    public static string LayoutFile(string aName)
    {
      return Path.Combine(LayoutFolder, SafeName(aName));
    }

    internal static string CommonLayoutFile(string aName)
    {
      return Path.Combine(CommonLayoutFolder, SafeName(aName));
    }

    /// <summary>
    /// A null name becomes empty, and every character the file system rejects in a file name turns
    /// into '_', e.g. "Orders/Grid" becomes "Orders_Grid".
    /// </summary>
    private static string SafeName(string aName)
    {
      StringBuilder lName = new StringBuilder(aName ?? string.Empty);
      foreach (char c in Path.GetInvalidFileNameChars())
        lName.Replace(c, '_');
      return lName.ToString();
    }

    public static void DeleteLayout(string aName)
    {
      DeleteFile(LayoutFile(aName));
    }

    /// <summary>
    /// Deletes a shared drop-down layout; true when there was one.
    /// </summary>
    public static bool DeleteLookUpEditLayoutInCommon(string aName)
    {
      return DeleteFile(CommonLayoutFile(aName));
    }

    /// <summary>
    /// Returns false when there was no file or the file system refused the delete; I/O and access
    /// errors never escape, so resetting a layout cannot fail its caller.
    /// </summary>
    private static bool DeleteFile(string aFile)
    {
      try
      {
        if (!File.Exists(aFile))
          return false;
        File.Delete(aFile);
        return true;
      }
      catch (IOException)
      {
        return false;
      }
      catch (UnauthorizedAccessException)
      {
        return false;
      }
    }

    // ---- reading and writing ---------------------------------------------------------------------------------

    private static void Save(string aFile, Action<Stream> aWrite)
    {
      // Errors from creating the folder or writing the file are swallowed, so a layout that cannot
      // be saved is simply not saved.
      try
      {
        Directory.CreateDirectory(Path.GetDirectoryName(aFile));
        // The writer fills memory first, and the file is written only after the writer returns, so
        // a writer that throws leaves the previous file as it was.
        using (MemoryStream lStream = new MemoryStream())
        {
          aWrite(lStream);
          File.WriteAllBytes(aFile, lStream.ToArray());
        }
      }
      catch (IOException)
      {
      }
      catch (UnauthorizedAccessException)
      {
      }
    }

    /// <summary>
    /// Hands aRead the saved layout aFile, else the resource aName of aRM; false when there is neither.
    /// </summary>
    private static bool Load(ResourceManager aRM, string aFile, string aName, Action<Stream> aRead)
    {
      byte[] lData = null;
      try
      {
        // A read error counts as no saved file, so the resource default is tried instead.
        if (File.Exists(aFile))
          lData = File.ReadAllBytes(aFile);
      }
      catch (IOException)
      {
      }
      catch (UnauthorizedAccessException)
      {
      }
      if (lData == null && aRM != null)
      {
        try
        {
          object lResource = aRM.GetObject(aName);
          // A resource may be stored as bytes or as a string, which is passed on as UTF-8; a
          // resource of any other type counts as absent.
          lData = lResource is byte[] ? (byte[])lResource : lResource is string ? Encoding.UTF8.GetBytes((string)lResource) : null;
        }
        catch (MissingManifestResourceException)
        {
        }
      }
      // Empty data, such as a dock layout file written from a null layout, counts as nothing
      // saved, so the control keeps its current layout.
      if (lData == null || lData.Length == 0)
        return false;
      // Only malformed XML is caught and reported as false; any other exception thrown by aRead
      // reaches the caller.
      try
      {
        using (MemoryStream lStream = new MemoryStream(lData))
          aRead(lStream);
        return true;
      }
      catch (XmlException)
      {
        return false;
      }
    }

    private static void SaveXml(string aFile, XElement aRoot)
    {
      Save(aFile, s => aRoot.Save(s));
    }

    private static XElement LoadXml(ResourceManager aRM, string aFile, string aName)
    {
      XElement lRoot = null;
      // Yields null when there is neither source or the XML does not parse; callers take null to
      // mean keep the current layout.
      Load(aRM, aFile, aName, s => lRoot = XElement.Load(s));
      return lRoot;
    }

    private static int IntOf(XElement aElement, string aAttribute, int aDefault)
    {
      int lValue;
      // Falls back to aDefault when the element is null or the attribute is missing or not an
      // integer, e.g. Width="wide" keeps the current width.
      return aElement != null && int.TryParse((string)aElement.Attribute(aAttribute), out lValue) ? lValue : aDefault;
    }

    // ---- grid views ----------------------------------------------------------------------------------------

    public static void SaveGridView(GridView aView, string aName)
    {
      Save(LayoutFile(aName), aView.SaveLayoutToStream);
    }

    public static void LoadGridView(ResourceManager aRM, GridView aView, string aName)
    {
      Load(aRM, LayoutFile(aName), aName, aView.RestoreLayoutFromStream);
    }

    /// <summary>
    /// Saves the grid's layout as aName and, in aMultiversionName, as this program version's entry beside the
    /// entries other versions saved (their columns may differ).
    /// </summary>
    public static void SaveGridViewAndMultiversionLayout(GridView aView, string aName, string aMultiversionName)
    {
      // This plain copy is what the load falls back to when this version has no entry.
      SaveGridView(aView, aName);
      string lFile = LayoutFile(aMultiversionName);
      // Resources are not consulted, because only a saved file can already hold other versions'
      // entries; a root of any other name is replaced by an empty Versions element, dropping its
      // content.
      XElement lRoot = LoadXml(null, lFile, aMultiversionName);
      if (lRoot == null || lRoot.Name != "Versions")
        lRoot = new XElement("Versions");
      string lVersion = ProgramVersion();
      // Iterating over a copy is needed because Remove changes the element list; every entry with
      // this version's number is removed, so at most one remains after the add.
      foreach (XElement lOld in new List<XElement>(lRoot.Elements("Version")))
        if ((string)lOld.Attribute("Number") == lVersion)
          lOld.Remove();
      using (MemoryStream lStream = new MemoryStream())
      {
        aView.SaveLayoutToStream(lStream);
        // Rewinding is required before XElement.Load, which would otherwise start reading at the
        // end of the written data.
        lStream.Position = 0;
        // The grid's own layout XML becomes the child of a Version element carrying this version's
        // number, beside the entries of other versions.
        lRoot.Add(new XElement("Version", new XAttribute("Number", lVersion), XElement.Load(lStream)));
      }
      SaveXml(lFile, lRoot);
    }

    /// <summary>
    /// Restores this version's entry of aMultiversionName, else the layout aName, else aRM's default.
    /// </summary>
    public static void LoadGridViewAndMultiversionLayout(ResourceManager aRM, GridView aView, string aName, string aMultiversionName)
    {
      // Passing null for resources keeps defaults out of this step; a default can only arrive
      // through the LoadGridView fallback below.
      XElement lRoot = LoadXml(null, LayoutFile(aMultiversionName), aMultiversionName);
      string lVersion = ProgramVersion();
      if (lRoot != null)
        foreach (XElement lEntry in lRoot.Elements("Version"))
          if ((string)lEntry.Attribute("Number") == lVersion && lEntry.HasElements)
          {
            // The first child of the first entry for this exact version is serialized back to text
            // and handed to the grid as UTF-8 bytes.
            using (MemoryStream lStream = new MemoryStream(Encoding.UTF8.GetBytes(lEntry.Elements().First().ToString())))
              aView.RestoreLayoutFromStream(lStream);
            return;
          }
      LoadGridView(aRM, aView, aName);
    }

    /// <summary>
    /// Uses the entry assembly's version, or this library's version when there is no entry
    /// assembly; the full version string must match exactly, so any version change falls back to
    /// the plain layout.
    /// </summary>
    private static string ProgramVersion()
    {
      Assembly lAssembly = Assembly.GetEntryAssembly() ?? typeof(SaveLoadLayout).Assembly;
      return lAssembly.GetName().Version.ToString();
    }

    // ---- tree lists ----------------------------------------------------------------------------------------

    public static void SaveTreeList(TreeList aTree, string aName)
    {
      // Each column is keyed by its Name, or by FieldName when Name is null, and stores width,
      // visual position and visibility.
      XElement lRoot = new XElement("TreeListLayout");
      foreach (TreeListColumn lColumn in aTree.Columns)
        lRoot.Add(new XElement("Column", new XAttribute("Name", lColumn.Name ?? lColumn.FieldName), new XAttribute("Width", lColumn.Width),
          new XAttribute("VisibleIndex", lColumn.VisibleIndex), new XAttribute("Visible", lColumn.Visible)));
      SaveXml(LayoutFile(aName), lRoot);
    }

    public static void LoadTreeList(ResourceManager aRM, TreeList aTree, string aName)
    {
      XElement lRoot = LoadXml(aRM, LayoutFile(aName), aName);
      if (lRoot == null)
        return;
      // BeginInit and EndInit batch the changes into one layout pass; columns absent from the
      // file, and file entries naming unknown columns, are left alone.
      aTree.BeginInit();
      foreach (XElement lNode in lRoot.Elements("Column"))
        foreach (TreeListColumn lColumn in aTree.Columns)
          if ((lColumn.Name ?? lColumn.FieldName) == (string)lNode.Attribute("Name"))
          {
            lColumn.Width = IntOf(lNode, "Width", lColumn.Width);
            lColumn.VisibleIndex = IntOf(lNode, "VisibleIndex", lColumn.VisibleIndex);
            // Any value other than "false", including a missing attribute, makes the column
            // visible; a bool attribute is written as lowercase "false", which this test matches.
            lColumn.Visible = (string)lNode.Attribute("Visible") != "false";
          }
      aTree.EndInit();
    }

    // ---- split containers, dock and bar managers -------------------------------------------------------------

    public static void SaveSplitContainerControl(SplitContainerControl aSplit, string aName)
    {
      SaveXml(LayoutFile(aName), new XElement("SplitLayout", new XAttribute("Position", aSplit.SplitterPosition)));
    }

    public static void LoadSplitContainerControlLayout(ResourceManager aRM, SplitContainerControl aSplit, string aName)
    {
      XElement lRoot = LoadXml(aRM, LayoutFile(aName), aName);
      // -1 marks nothing saved, so a missing file or attribute, or a stored negative position,
      // leaves the designed splitter position.
      int lPosition = IntOf(lRoot, "Position", -1);
      if (lPosition >= 0)
        aSplit.SplitterPosition = lPosition;
    }

    public static void SaveDockManager(DockManager aDock, string aName)
    {
      string lLayout = aDock.SaveToolWindowLayoutToString();
      Save(LayoutFile(aName), s =>
      {
        // The layout text is stored as plain UTF-8 rather than XML; a null layout writes an empty
        // file, which Load then treats as nothing saved.
        byte[] lData = Encoding.UTF8.GetBytes(lLayout ?? string.Empty);
        s.Write(lData, 0, lData.Length);
      });
    }

    public static void LoadDockManager(ResourceManager aRM, DockManager aDock, string aName)
    {
      Load(aRM, LayoutFile(aName), aName, s => aDock.LoadToolWindowLayoutFromString(new StreamReader(s, Encoding.UTF8).ReadToEnd()));
    }

    /// <summary>
    /// The bar items' visibility by name.
    /// </summary>
    public static void SaveBarManager(BarManager aBar, string aName)
    {
      XElement lRoot = new XElement("BarLayout");
      // Unnamed items are skipped because the name is the only key on load; visibility is stored
      // as the enum member's name.
      foreach (BarItem lItem in aBar.Items)
        if (!string.IsNullOrEmpty(lItem.Name))
          lRoot.Add(new XElement("Item", new XAttribute("Name", lItem.Name), new XAttribute("Visibility", lItem.Visibility)));
      SaveXml(LayoutFile(aName), lRoot);
    }

    public static void LoadBarManager(ResourceManager aRM, BarManager aBar, string aName)
    {
      XElement lRoot = LoadXml(aRM, LayoutFile(aName), aName);
      if (lRoot == null)
        return;
      foreach (XElement lNode in lRoot.Elements("Item"))
        foreach (BarItem lItem in aBar.Items)
        {
          BarItemVisibility lVisibility;
          // Items are matched by name; an unparsable Visibility value leaves the item as it is.
          if (lItem.Name == (string)lNode.Attribute("Name") && Enum.TryParse((string)lNode.Attribute("Visibility"), out lVisibility))
            lItem.Visibility = lVisibility;
        }
    }

    // ---- drop-down lists (shared) ----------------------------------------------------------------------------

    /// <summary>
    /// A look-up list's columns (width, visibility), kept with the shared layouts.
    /// </summary>
    internal static void SaveLookUpColumns(LookUpColumnInfoCollection aColumns, string aName)
    {
      XElement lRoot = new XElement("LookUpLayout");
      // A null field name is written as empty; columns are matched back by FieldName, and their
      // order is not stored.
      foreach (LookUpColumnInfo lColumn in aColumns)
        lRoot.Add(new XElement("Column", new XAttribute("FieldName", lColumn.FieldName ?? string.Empty), new XAttribute("Width", lColumn.Width), new XAttribute("Visible", lColumn.Visible)));
      SaveXml(CommonLayoutFile(aName), lRoot);
    }

    internal static void LoadLookUpColumns(ResourceManager aRM, LookUpColumnInfoCollection aColumns, string aName)
    {
      XElement lRoot = LoadXml(aRM, CommonLayoutFile(aName), aName);
      if (lRoot == null)
        return;
      foreach (XElement lNode in lRoot.Elements("Column"))
        foreach (LookUpColumnInfo lColumn in aColumns)
          if (lColumn.FieldName == (string)lNode.Attribute("FieldName"))
          {
            lColumn.Width = IntOf(lNode, "Width", lColumn.Width);
            lColumn.Visible = (string)lNode.Attribute("Visible") != "false";
          }
    }

    /// <summary>
    /// A grid shown in a drop-down, kept with the shared layouts (several screens may use the same one).
    /// </summary>
    internal static void SaveCommonGridView(GridView aView, string aName)
    {
      Save(CommonLayoutFile(aName), aView.SaveLayoutToStream);
    }

    internal static void LoadCommonGridView(ResourceManager aRM, GridView aView, string aName)
    {
      Load(aRM, CommonLayoutFile(aName), aName, aView.RestoreLayoutFromStream);
    }
  }
}
