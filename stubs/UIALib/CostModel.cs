// Stands in for the analysis engine: reads table, column and index figures from the database, binds a statement's
// shape to them and explains it with a simple cost model (row counts, distinct counts, blocks), giving the plan as
// plan-table XML and DBMS_XPLAN text and its figures (cost, I/O, CPU, elapsed time per execution).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using OracleDb;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.SQLWorkload;

namespace UIALib
{
  internal class TableInfo
  {
    public string Owner;
    public string Name;
    public string Tablespace;
    public double Rows;
    public double Blocks;
    public readonly Dictionary<string, double> Distinct = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
    public readonly List<IndexDef> Indexes = new List<IndexDef>();

    public string Key
    {
      get { return Owner + "." + Name; }
    }

    public bool Has(string aColumn)
    {
      return Distinct.ContainsKey(aColumn);
    }

    /// <summary>Distinct values of a column or of FUNC(column); unknown ones count a tenth of the rows.</summary>
    public double Ndv(string aKey)
    {
      int lOpen = aKey.IndexOf('(');
      string lColumn = lOpen < 0 ? aKey : aKey.Substring(lOpen + 1).TrimEnd(')');
      double lNdv;
      return Distinct.TryGetValue(lColumn, out lNdv) && lNdv > 0 ? lNdv : Math.Max(1, Rows / 10);
    }
  }

  internal class IndexDef
  {
    public string ID;
    public string Owner;
    public string Name;
    public string Tablespace;
    public TableInfo Table;
    public readonly List<string> Columns = new List<string>();
    public bool Bitmap;
    public bool Unique;
    public bool Existing;

    public string Signature
    {
      get { return Table.Key + "(" + string.Join(",", Columns) + ")" + (Bitmap ? " BITMAP" : ""); }
    }
  }

  internal class BoundTable
  {
    public TableInfo Table;
    public string Alias;
    public readonly Dictionary<string, PredKind> Filters = new Dictionary<string, PredKind>();
    /// <summary>The range operators the statement compares each column with, as written.</summary>
    public readonly Dictionary<string, List<string>> Ranges = new Dictionary<string, List<string>>();
    public readonly List<Tuple<string, BoundTable, string>> Joins = new List<Tuple<string, BoundTable, string>>();
    public readonly HashSet<string> Columns = new HashSet<string>();
    public bool All;
  }

  internal class BoundSql
  {
    public TSQLStatementType Type;
    public readonly List<BoundTable> Tables = new List<BoundTable>();
    public readonly List<Tuple<BoundTable, string, bool>> OrderBy = new List<Tuple<BoundTable, string, bool>>();
    public readonly List<Tuple<BoundTable, string, bool>> GroupBy = new List<Tuple<BoundTable, string, bool>>();
    public readonly List<string> SetColumns = new List<string>();
    public bool InsertValues;
  }

  /// <summary>Per-execution figures of a plan.</summary>
  internal class Figures
  {
    public double Cost;
    public double IO;
    public double CPU;
    public double Elapsed;

    public double Get(Goal aGoal)
    {
      switch (aGoal)
      {
        case Goal.IO: return IO;
        case Goal.CPU: return CPU;
        case Goal.ElapsedTime: return Elapsed;
        default: return Cost;
      }
    }
  }

  internal class PlanNode
  {
    public string Operation;
    public string Options;
    public string Owner;
    public string Object;
    public double Cost;
    public double Card;
    public string Access;
    public string Filter;
    public readonly List<PlanNode> Children = new List<PlanNode>();
  }

  internal class Plan
  {
    public PlanNode Root;
    public Figures Figures = new Figures();
    public readonly HashSet<IndexDef> Used = new HashSet<IndexDef>();
  }

  /// <summary>The tables of one database session, read once each.</summary>
  internal class Catalog
  {
    private readonly OracleSession FSession;
    private readonly Dictionary<string, TableInfo> FTables = new Dictionary<string, TableInfo>(StringComparer.OrdinalIgnoreCase);

    public Catalog(OracleSession aSession)
    {
      FSession = aSession;
    }

    public OracleSession Session
    {
      get { return FSession; }
    }

    private static double Num(DataRow aRow, string aColumn)
    {
      return aRow[aColumn] == DBNull.Value ? 0 : Convert.ToDouble(aRow[aColumn], CultureInfo.InvariantCulture);
    }

    /// <summary>The table with its columns' distinct counts and its indexes; null when there is none or it is not visible.</summary>
    public TableInfo Find(string aOwner, string aName)
    {
      string lKey = aOwner + "." + aName;
      TableInfo lTable;
      if (FTables.TryGetValue(lKey, out lTable))
        return lTable;
      DataRow lRow = FSession.GetTables(aOwner).Select().FirstOrDefault(r => string.Equals((string)r["TABLE_NAME"], aName, StringComparison.OrdinalIgnoreCase));
      if (lRow != null)
      {
        lTable = new TableInfo { Owner = (string)lRow["OWNER"], Name = (string)lRow["TABLE_NAME"], Rows = Num(lRow, "NUM_ROWS"), Blocks = Num(lRow, "BLOCKS"), Tablespace = lRow["TABLESPACE_NAME"] as string };
        foreach (DataRow lColumn in FSession.GetColumns(lTable.Owner, lTable.Name).Rows)
          lTable.Distinct[(string)lColumn["COLUMN_NAME"]] = Num(lColumn, "NUM_DISTINCT");
        DataTable lColumns = FSession.GetIndexColumns(lTable.Owner, lTable.Name);
        foreach (DataRow lIndexRow in FSession.GetIndexes(lTable.Owner, lTable.Name).Rows)
        {
          IndexDef lIndex = new IndexDef
          {
            Owner = (string)lIndexRow["OWNER"], Name = (string)lIndexRow["INDEX_NAME"], Table = lTable, Existing = true, Tablespace = lIndexRow["TABLESPACE_NAME"] as string,
            Unique = (string)lIndexRow["UNIQUENESS"] == "UNIQUE", Bitmap = ((string)lIndexRow["INDEX_TYPE"]).Contains("BITMAP")
          };
          DataTable lExpressions = FSession.GetIndexExpressions(lIndex.Owner, lIndex.Name, 0);
          foreach (DataRow lColumn in lColumns.Select().Where(c => (string)c["INDEX_NAME"] == lIndex.Name && (string)c["INDEX_OWNER"] == lIndex.Owner).OrderBy(c => Num(c, "COLUMN_POSITION")))
          {
            DataRow lExpression = lExpressions.Select().FirstOrDefault(e => Num(e, "COLUMN_POSITION") == Num(lColumn, "COLUMN_POSITION"));
            lIndex.Columns.Add(lExpression != null ? ((string)lExpression["COLUMN_EXPRESSION"]).Replace("\"", "").Replace(" ", "").ToUpperInvariant() : (string)lColumn["COLUMN_NAME"]);
          }
          lTable.Indexes.Add(lIndex);
        }
      }
      FTables[lKey] = lTable;
      return lTable;
    }

    /// <summary>
    /// The shape bound to the tables: a table without schema is looked for in each of aSchemas in turn. Null when a
    /// table is not found (aMissing names it).
    /// </summary>
    public BoundSql Bind(SqlShape aShape, IEnumerable<string> aSchemas, out string aMissing)
    {
      aMissing = null;
      BoundSql lSql = new BoundSql { Type = aShape.Type, InsertValues = aShape.InsertValues };
      foreach (TableRef lRef in aShape.Tables)
      {
        TableInfo lTable = null;
        foreach (string lSchema in lRef.Schema != null ? new[] { lRef.Schema } : aSchemas.Where(s => !string.IsNullOrEmpty(s)).Distinct())
        {
          lTable = Find(lSchema, lRef.Name);
          if (lTable != null)
            break;
        }
        if (lTable == null)
        {
          aMissing = (lRef.Schema != null ? lRef.Schema + "." : "") + lRef.Name;
          return null;
        }
        lSql.Tables.Add(new BoundTable { Table = lTable, Alias = lRef.Alias ?? lRef.Name });
      }
      if (lSql.Tables.Count == 0)
        return lSql;
      foreach (Pred lPred in aShape.Preds)
      {
        Tuple<BoundTable, string> lCol = Resolve(lSql, lPred.Col);
        if (lCol == null)
          continue;
        Tuple<BoundTable, string> lOther = lPred.Other == null ? null : Resolve(lSql, lPred.Other);
        if (lOther != null && lOther.Item1 != lCol.Item1 && lPred.Col.Function == null && lPred.Other.Function == null)
        {
          lCol.Item1.Joins.Add(Tuple.Create(lCol.Item2, lOther.Item1, lOther.Item2));
          lOther.Item1.Joins.Add(Tuple.Create(lOther.Item2, lCol.Item1, lCol.Item2));
        }
        else if (lOther == null)
        {
          PredKind lKind;
          if (!lCol.Item1.Filters.TryGetValue(lCol.Item2, out lKind) || lPred.Kind < lKind)
            lCol.Item1.Filters[lCol.Item2] = lPred.Kind;
          if (lPred.Kind == PredKind.Range)
          {
            if (!lCol.Item1.Ranges.ContainsKey(lCol.Item2))
              lCol.Item1.Ranges[lCol.Item2] = new List<string>();
            lCol.Item1.Ranges[lCol.Item2].Add(lPred.Op);
          }
        }
      }
      foreach (ColRef lRef in aShape.Referenced)
      {
        Tuple<BoundTable, string> lCol = Resolve(lSql, lRef);
        if (lCol != null)
          lCol.Item1.Columns.Add(lRef.Column);
      }
      if (aShape.SelectAll)
        lSql.Tables.ForEach(t => t.All = true);
      foreach (ColRef lRef in aShape.OrderBy)
      {
        Tuple<BoundTable, string> lCol = Resolve(lSql, lRef);
        if (lCol != null)
          lSql.OrderBy.Add(Tuple.Create(lCol.Item1, lCol.Item2, lRef.Desc));
      }
      foreach (ColRef lRef in aShape.GroupBy)
      {
        Tuple<BoundTable, string> lCol = Resolve(lSql, lRef);
        if (lCol != null)
          lSql.GroupBy.Add(Tuple.Create(lCol.Item1, lCol.Item2, false));
      }
      lSql.SetColumns.AddRange(aShape.SetColumns);
      return lSql;
    }

    private static Tuple<BoundTable, string> Resolve(BoundSql aSql, ColRef aRef)
    {
      BoundTable lTable = aRef.Qualifier != null
        ? aSql.Tables.FirstOrDefault(t => string.Equals(t.Alias, aRef.Qualifier, StringComparison.OrdinalIgnoreCase) || t.Table.Name == aRef.Qualifier)
        : aSql.Tables.FirstOrDefault(t => t.Table.Has(aRef.Column));
      return lTable == null || !lTable.Table.Has(aRef.Column) ? null : Tuple.Create(lTable, aRef.Key);
    }
  }

  /// <summary>The cost model: blocks read for table and index access, rows handled, sorts and index upkeep.</summary>
  internal static class CostModel
  {
    private class Access
    {
      public PlanNode Node;
      public IndexDef Index;
      public double IO;
      public double Rows;
      public double Card;
      public bool Ordered;
    }

    /// <summary>Whether the index, past its first aPrefix columns, hands the rows over in aOrder (or exactly reversed).</summary>
    private static bool Serves(IndexDef aIndex, int aPrefix, List<string> aOrder)
    {
      if (aOrder == null || aIndex.Columns.Count < aPrefix + aOrder.Count)
        return false;
      List<string> lColumns = aIndex.Columns.Skip(aPrefix).Take(aOrder.Count).ToList();
      Func<string, string> lName = c => c.Replace(" DESC", "");
      if (!lColumns.Select(lName).SequenceEqual(aOrder.Select(lName)))
        return false;
      List<bool> lSame = lColumns.Select((c, i) => c.EndsWith(" DESC") == aOrder[i].EndsWith(" DESC")).ToList();
      return lSame.All(x => x) || lSame.All(x => !x);
    }

    private static double Sel(TableInfo aTable, string aColumn, PredKind aKind)
    {
      switch (aKind)
      {
        case PredKind.Eq: return 1 / aTable.Ndv(aColumn);
        case PredKind.In: return Math.Min(1, 3 / aTable.Ndv(aColumn));
        default: return 0.05;
      }
    }

    private static string PredText(BoundTable aTable, string aColumn, PredKind aKind)
    {
      string lColumn = aColumn.Contains("(") ? aColumn : "\"" + aColumn + "\"";
      switch (aKind)
      {
        case PredKind.Eq: return lColumn + "=:B";
        case PredKind.In: return lColumn + " IN (:B)";
        case PredKind.Like: return lColumn + " LIKE :B";
        // The statement's own comparisons; BETWEEN as Oracle shows it, from and to.
        default: return string.Join(" AND ", aTable.Ranges[aColumn].SelectMany(o => o == "BETWEEN" ? new[] { ">=", "<=" } : new[] { o }).Select(o => lColumn + o + ":B"));
      }
    }

    private static string Join(IEnumerable<string> aTexts)
    {
      string lText = string.Join(" AND ", aTexts);
      return lText.Length == 0 ? null : lText;
    }

    private static double Height(double aRows)
    {
      return aRows < 2 ? 1 : Math.Ceiling(Math.Log(aRows) / Math.Log(250));
    }

    /// <summary>The cheapest way to read a table for its filters (and aProbe as an equality when it is probed by a join).</summary>
    private static Access Read(BoundTable aTable, IEnumerable<IndexDef> aIndexes, string aProbe, List<string> aOrder)
    {
      TableInfo t = aTable.Table;
      Dictionary<string, PredKind> lFilters = new Dictionary<string, PredKind>(aTable.Filters);
      if (aProbe != null)
        lFilters[aProbe] = PredKind.Eq;
      double lTableRows = Math.Max(1, t.Rows);
      double lBlocks = t.Blocks > 0 ? t.Blocks : Math.Max(1, lTableRows / 50);
      double lCard = Math.Max(1, lFilters.Aggregate(lTableRows, (c, f) => c * Sel(t, f.Key, f.Value)));
      Access lBest = new Access
      {
        IO = Math.Ceiling(lBlocks / 8) + 1, Rows = lTableRows, Card = lCard,
        Node = new PlanNode { Operation = "TABLE ACCESS", Options = "FULL", Owner = t.Owner, Object = t.Name, Filter = Join(lFilters.Select(f => PredText(aTable, f.Key, f.Value))) }
      };
      double lBestTotal = lBest.IO + SortIO(aOrder, lCard);
      foreach (IndexDef lIndex in aIndexes)
      {
        int lPrefix = 0;
        double lSel = 1;
        bool lRange = false;
        foreach (string lColumn in lIndex.Columns)
        {
          PredKind lKind;
          string lKey = lColumn.EndsWith(" DESC") ? lColumn.Substring(0, lColumn.Length - 5) : lColumn;
          if (lRange || !lFilters.TryGetValue(lKey, out lKind))
            break;
          lSel *= Sel(t, lKey, lKind);
          lPrefix++;
          lRange = lKind == PredKind.Range || lKind == PredKind.Like;
        }
        bool lOrdered = !lRange && Serves(lIndex, lPrefix, aOrder);
        if (lPrefix == 0 && !lOrdered)
          continue;
        bool lUnique = lIndex.Unique && lPrefix == lIndex.Columns.Count && !lRange;
        double lRows = lUnique ? 1 : Math.Max(1, lTableRows * lSel);
        bool lCovering = !aTable.All && aTable.Columns.Count > 0 && aTable.Columns.All(c => lIndex.Columns.Contains(c));
        double lLeaf = Math.Max(1, Math.Ceiling(lTableRows / 250 * lSel)) / (lIndex.Bitmap ? 10 : 1);
        double lIO = Height(lTableRows) + lLeaf + (lCovering ? 0 : Math.Min(lBlocks, lRows));
        double lTotal = lIO + (lOrdered ? 0 : SortIO(aOrder, lCard));
        if (lTotal >= lBestTotal)
          continue;
        string[] lUsed = lIndex.Columns.Take(lPrefix).Select(c => c.Replace(" DESC", "")).ToArray();
        PlanNode lScan = new PlanNode
        {
          Operation = lIndex.Bitmap ? "BITMAP INDEX" : "INDEX", Options = lIndex.Bitmap ? (lRange ? "RANGE SCAN" : "SINGLE VALUE") : lUnique ? "UNIQUE SCAN" : lPrefix == 0 ? "FULL SCAN" : "RANGE SCAN",
          Owner = lIndex.Owner, Object = lIndex.Name, Cost = Height(lTableRows) + lLeaf, Card = lRows, Access = Join(lUsed.Select(c => PredText(aTable, c, lFilters[c])))
        };
        if (lIndex.Bitmap)
        {
          PlanNode lConversion = new PlanNode { Operation = "BITMAP CONVERSION", Options = "TO ROWIDS", Cost = lScan.Cost, Card = lRows };
          lConversion.Children.Add(lScan);
          lScan = lConversion;
        }
        PlanNode lNode = lScan;
        if (!lCovering)
        {
          lNode = new PlanNode
          {
            Operation = "TABLE ACCESS", Options = "BY INDEX ROWID", Owner = t.Owner, Object = t.Name, Cost = lIO, Card = lCard,
            Filter = Join(lFilters.Where(f => !lUsed.Contains(f.Key)).Select(f => PredText(aTable, f.Key, f.Value)))
          };
          lNode.Children.Add(lScan);
        }
        lBest = new Access { IO = lIO, Rows = lRows, Card = lCard, Index = lIndex, Ordered = lOrdered, Node = lNode };
        lBestTotal = lTotal;
      }
      lBest.Node.Cost = lBest.IO;
      lBest.Node.Card = lBest.Card;
      return lBest;
    }

    private static double SortIO(List<string> aOrder, double aRows)
    {
      return aOrder == null ? 0 : (aRows > 5000 ? aRows / 200 : 0) + aRows * Math.Log(aRows + 2, 2) / 2000;
    }

    private static PlanNode Node(string aOperation, string aOptions, double aCost, double aCard, params PlanNode[] aChildren)
    {
      PlanNode lNode = new PlanNode { Operation = aOperation, Options = aOptions, Cost = aCost, Card = aCard };
      lNode.Children.AddRange(aChildren);
      return lNode;
    }

    /// <summary>
    /// The plan of aSql when aIndexesOf gives each table's indexes. aUpkeepOfNew: whether the upkeep of indexes that do
    /// not exist yet counts for DML.
    /// </summary>
    public static Plan Explain(BoundSql aSql, Func<TableInfo, IEnumerable<IndexDef>> aIndexesOf, bool aUpkeepOfNew)
    {
      Plan lPlan = new Plan();
      double lIO = 0, lRows = 0, lCPU = 0, lCard = 1;
      PlanNode lTree = null;
      List<BoundTable> lTables = aSql.InsertValues ? new List<BoundTable>() : aSql.Tables.Skip(aSql.Type == TSQLStatementType.Insert ? 1 : 0).ToList();
      // ORDER BY can be served by an index only when one table is read and the order is all on it.
      List<string> lOrder = lTables.Count == 1 && aSql.OrderBy.Count > 0 && aSql.OrderBy.All(o => o.Item1 == lTables[0]) && aSql.GroupBy.Count == 0
        ? aSql.OrderBy.Select(o => o.Item3 ? o.Item2 + " DESC" : o.Item2).ToList() : null;
      bool lSortAvoided = false;
      if (lTables.Count > 0)
      {
        Dictionary<BoundTable, Access> lReads = lTables.ToDictionary(t => t, t => Read(t, aIndexesOf(t.Table), null, lOrder));
        BoundTable lFirst = lTables.OrderBy(t => lReads[t].Card).First();
        Access lStart = lReads[lFirst];
        lSortAvoided = lOrder != null && lStart.Ordered;
        lTree = lStart.Node;
        lIO = lStart.IO;
        lRows = lStart.Rows;
        lCard = lStart.Card;
        if (lStart.Index != null)
          lPlan.Used.Add(lStart.Index);
        List<BoundTable> lJoined = new List<BoundTable> { lFirst };
        while (lJoined.Count < lTables.Count)
        {
          BoundTable lNext = lTables.Where(t => !lJoined.Contains(t)).OrderBy(t => t.Joins.Any(j => lJoined.Contains(j.Item2)) ? 0 : 1).ThenBy(t => lReads[t].Card).First();
          Tuple<string, BoundTable, string> lJoin = lNext.Joins.FirstOrDefault(j => lJoined.Contains(j.Item2));
          Access lHash = lReads[lNext];
          double lHashCost = lHash.IO + (lCard + lHash.Card) / 1000;
          Access lProbe = lJoin == null ? null : Read(lNext, aIndexesOf(lNext.Table), lJoin.Item1, null);
          bool lLoop = lProbe != null && lProbe.Index != null && lCard * (lProbe.IO + lProbe.Rows / 1000) < lHashCost;
          Access lUsed = lLoop ? lProbe : lHash;
          double lStepIO = lLoop ? lCard * lProbe.IO : lHash.IO;
          lRows += lLoop ? lCard * lProbe.Rows : lHash.Rows + lCard;
          lCard = lJoin == null ? lCard * lHash.Card
            : Math.Max(1, lCard * lHash.Card / Math.Max(lNext.Table.Ndv(lJoin.Item1), lJoin.Item2.Table.Ndv(lJoin.Item3)));
          lIO += lStepIO;
          if (lUsed.Index != null)
            lPlan.Used.Add(lUsed.Index);
          PlanNode lJoinNode = Node(lLoop ? "NESTED LOOPS" : "HASH JOIN", null, lIO, lCard, lTree, lUsed.Node);
          if (!lLoop && lJoin != null)
            lJoinNode.Access = "\"" + lJoin.Item2.Alias + "\".\"" + lJoin.Item3 + "\"=\"" + lNext.Alias + "\".\"" + lJoin.Item1 + "\"";
          lTree = lJoinNode;
          lJoined.Add(lNext);
        }
      }
      if (aSql.GroupBy.Count > 0)
      {
        lCPU += lCard * 2;
        lCard = Math.Max(1, Math.Min(lCard, aSql.GroupBy.Aggregate(1.0, (c, g) => c * g.Item1.Table.Ndv(g.Item2))));
        lTree = Node("HASH", "GROUP BY", lIO, lCard, lTree);
      }
      if (aSql.OrderBy.Count > 0 && !lSortAvoided)
      {
        lIO += SortIO(new List<string>(), lCard);
        lCPU += lCard * Math.Log(lCard + 2, 2);
        lTree = Node("SORT", "ORDER BY", lIO, lCard, lTree);
      }
      string lStatement = aSql.Type.ToString().ToUpperInvariant();
      if (aSql.Type != TSQLStatementType.Select && aSql.Tables.Count > 0)
      {
        // Writing the rows: the table and the upkeep of each index the change touches.
        TableInfo lTarget = aSql.Tables[0].Table;
        double lChanged = aSql.InsertValues ? 1 : lCard;
        double lWrite = aSql.Type == TSQLStatementType.Insert ? Math.Ceiling(lChanged / 50) : lChanged;
        foreach (IndexDef lIndex in aIndexesOf(lTarget).Where(i => i.Existing || aUpkeepOfNew))
        {
          if (aSql.Type == TSQLStatementType.Update && !lIndex.Columns.Any(c => aSql.SetColumns.Any(s => c.Replace(" DESC", "").Contains(s))))
            continue;
          lWrite += lChanged * (lIndex.Bitmap ? 5 : 1);
        }
        lIO += lWrite;
        lRows += lChanged;
        PlanNode lWriteNode = Node(aSql.Type == TSQLStatementType.Insert ? "LOAD TABLE CONVENTIONAL" : lStatement, null, lIO, lChanged);
        lWriteNode.Owner = lTarget.Owner;
        lWriteNode.Object = lTarget.Name;
        if (lTree != null)
          lWriteNode.Children.Add(lTree);
        lTree = lWriteNode;
      }
      lCPU += lRows * 2 + lIO * 20;
      lPlan.Figures = new Figures { IO = lIO, CPU = lCPU, Cost = Math.Max(1, Math.Ceiling(lIO + lCPU / 1000)), Elapsed = lCPU + lIO * 100 };
      lPlan.Root = Node(lStatement + " STATEMENT", null, lPlan.Figures.Cost, lTree == null ? 1 : lTree.Card, lTree == null ? new PlanNode[0] : new[] { lTree });
      return lPlan;
    }

    #region plan text
    private static List<Tuple<PlanNode, int, int>> Flatten(PlanNode aRoot)
    {
      List<Tuple<PlanNode, int, int>> lRows = new List<Tuple<PlanNode, int, int>>();
      Action<PlanNode, int, int> lWalk = null;
      lWalk = (n, lParent, lDepth) =>
      {
        int lID = lRows.Count;
        lRows.Add(Tuple.Create(n, lParent, lDepth));
        n.Children.ForEach(c => lWalk(c, lID, lDepth + 1));
      };
      lWalk(aRoot, -1, 0);
      return lRows;
    }

    /// <summary>The plan as plan-table rows: &lt;ROWSET&gt;&lt;ROW&gt;ID, PARENT_ID, DEPTH, OPERATION, OPTIONS, OBJECT_OWNER, ... &lt;/ROW&gt;.</summary>
    public static string PlanXml(Plan aPlan)
    {
      XElement lRows = new XElement("ROWSET");
      foreach (Tuple<PlanNode, int, int> lRow in Flatten(aPlan.Root))
      {
        PlanNode n = lRow.Item1;
        lRows.Add(new XElement("ROW", new XElement("ID", lRows.Elements().Count()), new XElement("PARENT_ID", lRow.Item2 < 0 ? "" : lRow.Item2.ToString()),
          new XElement("DEPTH", lRow.Item3), new XElement("OPERATION", n.Operation), new XElement("OPTIONS", n.Options ?? ""), new XElement("OBJECT_OWNER", n.Owner ?? ""),
          new XElement("OBJECT_NAME", n.Object ?? ""), new XElement("COST", Math.Ceiling(n.Cost)), new XElement("CARDINALITY", Math.Ceiling(n.Card)),
          new XElement("ACCESS_PREDICATES", n.Access ?? ""), new XElement("FILTER_PREDICATES", n.Filter ?? "")));
      }
      return lRows.ToString(SaveOptions.DisableFormatting);
    }

    /// <summary>The plan as DBMS_XPLAN shows it (TYPICAL).</summary>
    public static string PlanText(Plan aPlan)
    {
      List<Tuple<PlanNode, int, int>> lRows = Flatten(aPlan.Root);
      List<string[]> lCells = lRows.Select((r, i) => new[]
      {
        (r.Item1.Access != null || r.Item1.Filter != null ? "*" : " ") + i.ToString().PadLeft(3), new string(' ', r.Item3) + r.Item1.Operation + (r.Item1.Options == null ? "" : " " + r.Item1.Options),
        r.Item1.Object ?? "", Math.Ceiling(r.Item1.Card).ToString(CultureInfo.InvariantCulture), Math.Ceiling(r.Item1.Cost).ToString(CultureInfo.InvariantCulture)
      }).ToList();
      // The table has only the Id, Operation, Name, Rows and Cost columns, whereas DBMS_XPLAN's
      // TYPICAL format also shows Bytes, a CPU percentage beside Cost, and Time, and puts a plan
      // hash value line above the table.
      string[] lHead = { " Id ", "Operation", "Name", "Rows", "Cost" };
      int[] lWidth = Enumerable.Range(0, 5).Select(c => Math.Max(lHead[c].Length, lCells.Max(x => x[c].Length))).ToArray();
      Func<string[], string> lLine = x => "| " + string.Join(" | ", x.Select((v, c) => c >= 3 ? v.PadLeft(lWidth[c]) : v.PadRight(lWidth[c]))) + " |";
      string lRule = new string('-', lLine(lHead).Length);
      StringBuilder lText = new StringBuilder();
      lText.AppendLine(lRule).AppendLine(lLine(lHead)).AppendLine(lRule);
      lCells.ForEach(c => lText.AppendLine(lLine(c)));
      lText.AppendLine(lRule).AppendLine().AppendLine("Predicate Information (identified by operation id):").AppendLine("---------------------------------------------------");
      for (int i = 0; i < lRows.Count; i++)
      {
        if (lRows[i].Item1.Access != null)
          lText.AppendLine(i.ToString().PadLeft(4) + " - access(" + lRows[i].Item1.Access + ")");
        if (lRows[i].Item1.Filter != null)
          lText.AppendLine(i.ToString().PadLeft(4) + " - filter(" + lRows[i].Item1.Filter + ")");
      }
      return lText.ToString();
    }
    #endregion
  }
}
