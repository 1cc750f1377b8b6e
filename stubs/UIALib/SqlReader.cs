// Stands in for the analysis engine: a plain reader of SQL text. It finds the statements in a text and, for one
// statement, its type, tables, predicates, joins, ORDER BY/GROUP BY, select-list and SET columns.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Quest.Tuning.Oracle.Common;

namespace UIALib
{
  internal enum PredKind { Eq, In, Range, Like }

  /// <summary>A column (or a function of one, Expression "UPPER(LAST_NAME)") with the alias or table it names.</summary>
  internal class ColRef
  {
    public string Qualifier;
    public string Column;
    public string Function;
    public bool Desc;

    public string Key
    {
      get { return Function == null ? Column : Function + "(" + Column + ")"; }
    }
  }

  internal class Pred
  {
    public ColRef Col;
    public PredKind Kind;
    public ColRef Other;
  }

  internal class TableRef
  {
    public string Schema;
    public string Name;
    public string Alias;
  }

  internal class SqlShape
  {
    public TSQLStatementType Type;
    public readonly List<TableRef> Tables = new List<TableRef>();
    public readonly List<Pred> Preds = new List<Pred>();
    public readonly List<ColRef> OrderBy = new List<ColRef>();
    public readonly List<ColRef> GroupBy = new List<ColRef>();
    public readonly List<ColRef> Referenced = new List<ColRef>();
    public readonly List<string> SetColumns = new List<string>();
    public bool SelectAll;
    public bool InsertValues;
  }

  internal static class SqlReader
  {
    private static readonly Regex FToken = new Regex(@"\s+|--[^\n]*|/\*.*?\*/|'(?:[^']|'')*'|""[^""]*""|:\w+|\?|\d+(?:\.\d+)?|[A-Za-z_][\w$#]*|<=|>=|<>|!=|\|\||.", RegexOptions.Singleline);
    private static readonly Regex FStart = new Regex(@"\b(SELECT|INSERT|UPDATE|DELETE|MERGE|WITH)\b", RegexOptions.IgnoreCase);
    private static readonly HashSet<string> FKeywords = new HashSet<string>(("SELECT FROM WHERE JOIN INNER LEFT RIGHT FULL OUTER CROSS NATURAL ON USING GROUP ORDER BY HAVING " +
      "UNION ALL MINUS INTERSECT CONNECT START SET VALUES INTO WHEN THEN ELSE END AND OR NOT IN IS NULL LIKE BETWEEN AS WITH FETCH FOR UPDATE DELETE " +
      "INSERT MERGE MATCHED PARTITION SAMPLE DISTINCT CASE EXISTS ASC DESC NULLS FIRST LAST OFFSET ROWS ONLY PRIOR SYSDATE ROWNUM LEVEL").Split(' '));
    private static readonly HashSet<string> FClauses = new HashSet<string>("SELECT FROM WHERE ON SET GROUP ORDER HAVING VALUES USING INTO CONNECT START WHEN THEN RETURNING".Split(' '));

    private class Tok
    {
      public string Text;
      public bool Word;
      public int Pos;
    }

    #region Statements in a text
    /// <summary>
    /// The statements of aText: split at ';' and at lines holding only '/', each starting at its first
    /// SELECT/INSERT/UPDATE/DELETE/MERGE/WITH (so SQL inside PL/SQL is found). Item1 is the offset in aText.
    /// </summary>
    public static List<Tuple<int, string>> Split(string aText)
    {
      List<Tuple<int, string>> lResult = new List<Tuple<int, string>>();
      int lStart = 0;
      string lText = aText ?? "";
      foreach (Match lMatch in FToken.Matches(lText))
      {
        bool lSlash = lMatch.Value == "/" && LineOnly(lText, lMatch.Index);
        if (lMatch.Value == ";" || lSlash)
        {
          Add(lResult, lText, lStart, lMatch.Index);
          lStart = lMatch.Index + 1;
        }
      }
      Add(lResult, lText, lStart, lText.Length);
      return lResult;
    }

    private static bool LineOnly(string aText, int aPos)
    {
      int lBegin = aText.LastIndexOf('\n', Math.Max(0, aPos - 1)) + 1;
      int lEnd = aText.IndexOf('\n', aPos);
      return aText.Substring(lBegin, (lEnd < 0 ? aText.Length : lEnd) - lBegin).Trim() == "/";
    }

    private static void Add(List<Tuple<int, string>> aList, string aText, int aFrom, int aTo)
    {
      string lChunk = aText.Substring(aFrom, aTo - aFrom);
      // The statement starts at its first keyword outside comments and strings.
      foreach (Match lMatch in FToken.Matches(lChunk))
      {
        if (FStart.IsMatch(lMatch.Value) && lMatch.Length == FStart.Match(lMatch.Value).Length)
        {
          string lSQL = lChunk.Substring(lMatch.Index).Trim();
          if (lSQL.Length > 0)
            aList.Add(Tuple.Create(aFrom + lMatch.Index, lSQL));
          return;
        }
      }
    }

    /// <summary>
    /// A PL/SQL "SELECT ... INTO variables FROM" becomes a plain query; null when there is nothing to convert.
    /// </summary>
    public static string RemoveSelectInto(string aSQL)
    {
      Match lMatch = Regex.Match(aSQL, @"^\s*SELECT\b.*?(\bINTO\b.*?)\bFROM\b", RegexOptions.IgnoreCase | RegexOptions.Singleline);
      return lMatch.Success ? aSQL.Remove(lMatch.Groups[1].Index, lMatch.Groups[1].Length) : null;
    }

    /// <summary>The text with comments dropped, literals and binds kept, blanks collapsed and words upper-cased.</summary>
    public static string Normalize(string aSQL)
    {
      StringBuilder lText = new StringBuilder();
      foreach (Tok lTok in Tokens(aSQL))
        lText.Append(lText.Length > 0 ? " " : "").Append(lTok.Text);
      return lText.ToString();
    }
    #endregion

    private static List<Tok> Tokens(string aSQL)
    {
      List<Tok> lTokens = new List<Tok>();
      foreach (Match lMatch in FToken.Matches(aSQL ?? ""))
      {
        string lText = lMatch.Value;
        if (char.IsWhiteSpace(lText[0]) || lText.StartsWith("--") || lText.StartsWith("/*"))
          continue;
        bool lWord = char.IsLetter(lText[0]) || lText[0] == '_';
        if (lText[0] == '"' && lText.Length > 2)
        {
          lText = lText.Substring(1, lText.Length - 2);
          lWord = true;
        }
        else if (lWord)
          lText = lText.ToUpperInvariant();
        lTokens.Add(new Tok { Text = lText, Word = lWord, Pos = lMatch.Index });
      }
      return lTokens;
    }

    /// <summary>The shape of one statement; null when it is not SELECT, INSERT, UPDATE, DELETE, MERGE or WITH.</summary>
    public static SqlShape Read(string aSQL)
    {
      List<Tok> t = Tokens(aSQL);
      int lFirst = t.FindIndex(x => x.Text != "(");
      if (lFirst < 0)
        return null;
      SqlShape lShape = new SqlShape();
      switch (t[lFirst].Text)
      {
        case "SELECT": case "WITH": lShape.Type = TSQLStatementType.Select; break;
        case "INSERT": lShape.Type = TSQLStatementType.Insert; break;
        case "UPDATE": lShape.Type = TSQLStatementType.Update; break;
        case "DELETE": lShape.Type = TSQLStatementType.Delete; break;
        case "MERGE": lShape.Type = TSQLStatementType.Merge; break;
        default: return null;
      }
      HashSet<string> lCTEs = new HashSet<string>();
      for (int i = 0; i + 2 < t.Count; i++)
        if (t[i].Word && t[i + 1].Text == "AS" && t[i + 2].Text == "(" && (i == lFirst + 1 || t[i - 1].Text == ","))
          lCTEs.Add(t[i].Text);
      // The DML target comes first.
      int lBody = lFirst;
      if (lShape.Type != TSQLStatementType.Select)
      {
        lBody++;
        if (lBody < t.Count && (t[lBody].Text == "INTO" || t[lBody].Text == "FROM"))
          lBody++;
        ReadTable(t, ref lBody, lShape, lCTEs);
        lShape.InsertValues = lShape.Type == TSQLStatementType.Insert && t.Any(x => x.Text == "VALUES");
      }
      Stack<string> lClause = new Stack<string>();
      lClause.Push(t[lFirst].Text);
      for (int i = lBody; i < t.Count; i++)
      {
        string s = t[i].Text;
        if (s == "(")
        {
          lClause.Push(lClause.Peek());
          continue;
        }
        if (s == ")")
        {
          if (lClause.Count > 1)
            lClause.Pop();
          continue;
        }
        int lDepth = lClause.Count - 1;
        if (t[i].Word && FClauses.Contains(s))
        {
          lClause.Pop();
          lClause.Push(s);
          if (s == "FROM" || s == "USING")
          {
            int j = i + 1;
            while (j < t.Count && t[j].Text != "(" && ReadTable(t, ref j, lShape, lCTEs) && j < t.Count && t[j].Text == ",")
              j++;
          }
          if ((s == "ORDER" || s == "GROUP") && lDepth == 0)
            ReadList(t, i + 2, s == "ORDER" ? lShape.OrderBy : lShape.GroupBy);
          continue;
        }
        if (s == "JOIN")
        {
          int j = i + 1;
          ReadTable(t, ref j, lShape, lCTEs);
          lClause.Pop();
          lClause.Push("FROM");
          continue;
        }
        string lIn = lClause.Peek();
        if (lIn == "SELECT" && s == "*" && (t[i - 1].Text == "SELECT" || t[i - 1].Text == "," || t[i - 1].Text == "." || t[i - 1].Text == "DISTINCT"))
          lShape.SelectAll = true;
        if ((lIn == "WHERE" || lIn == "ON") && IsOperator(t, i))
          ReadPred(t, i, lShape);
        else if (lIn == "SET" && s == "=")
        {
          ColRef lSet = ColBefore(t, i);
          if (lSet != null)
            lShape.SetColumns.Add(lSet.Column);
        }
        if (t[i].Word && !FKeywords.Contains(s) && (i + 1 >= t.Count || t[i + 1].Text != "(") && (i == 0 || t[i - 1].Text != "."))
        {
          ColRef lRef = ColAt(t, i);
          if (lRef != null)
            lShape.Referenced.Add(lRef);
        }
      }
      return lShape;
    }

    private static bool IsOperator(List<Tok> t, int i)
    {
      switch (t[i].Text)
      {
        case "=": case "<": case ">": case "<=": case ">=": case "LIKE": case "BETWEEN": case "IN":
          return i == 0 || t[i - 1].Text != "NOT";
      }
      return false;
    }

    /// <summary>"schema.name [AS] alias" at i; false when there is no table name.</summary>
    private static bool ReadTable(List<Tok> t, ref int i, SqlShape aShape, HashSet<string> aCTEs)
    {
      if (i >= t.Count || !t[i].Word || FKeywords.Contains(t[i].Text))
        return false;
      TableRef lRef = new TableRef { Name = t[i].Text };
      i++;
      if (i + 1 < t.Count && t[i].Text == ".")
      {
        lRef.Schema = lRef.Name;
        lRef.Name = t[i + 1].Text;
        i += 2;
      }
      if (i < t.Count && t[i].Text == "@")
        i += 2;
      if (i < t.Count && t[i].Text == "AS")
        i++;
      if (i < t.Count && t[i].Word && !FKeywords.Contains(t[i].Text))
        lRef.Alias = t[i++].Text;
      if (!aCTEs.Contains(lRef.Name) && lRef.Name != "DUAL")
        aShape.Tables.Add(lRef);
      return true;
    }

    private static void ReadList(List<Tok> t, int i, List<ColRef> aList)
    {
      int lDepth = 0;
      ColRef lLast = null;
      for (; i < t.Count; i++)
      {
        string s = t[i].Text;
        if (s == "(") lDepth++;
        else if (s == ")") { if (--lDepth < 0) return; }
        else if (lDepth == 0 && t[i].Word && FClauses.Contains(s) && s != "SET") return;
        else if (lDepth == 0 && (s == "UNION" || s == "MINUS" || s == "INTERSECT" || s == "FETCH" || s == "FOR")) return;
        else if (lDepth == 0 && s == "DESC" && lLast != null) lLast.Desc = true;
        else if (lDepth == 0 && t[i].Word && !FKeywords.Contains(s) && (i == 0 || t[i - 1].Text != "."))
        {
          lLast = i + 1 < t.Count && t[i + 1].Text == "(" ? FunctionAt(t, i) : ColAt(t, i);
          if (lLast != null)
            aList.Add(lLast);
        }
      }
    }

    private static ColRef ColAt(List<Tok> t, int i)
    {
      if (i + 2 < t.Count && t[i + 1].Text == "." && t[i + 2].Word)
        return new ColRef { Qualifier = t[i].Text, Column = t[i + 2].Text };
      return new ColRef { Column = t[i].Text };
    }

    /// <summary>FUNC(col) at i (the function name); null when the argument is not a single column.</summary>
    private static ColRef FunctionAt(List<Tok> t, int i)
    {
      int lClose = i + 1;
      for (int lDepth = 0; lClose < t.Count; lClose++)
      {
        if (t[lClose].Text == "(") lDepth++;
        else if (t[lClose].Text == ")" && --lDepth == 0) break;
      }
      int lLength = lClose - i - 2;
      if (lClose >= t.Count || (lLength != 1 && lLength != 3) || !t[i + 2].Word || FKeywords.Contains(t[i + 2].Text))
        return null;
      ColRef lRef = ColAt(t, i + 2);
      lRef.Function = t[i].Text;
      return lLength == 3 && lRef.Qualifier == null ? null : lRef;
    }

    /// <summary>The column (or FUNC(column)) that ends just before i.</summary>
    private static ColRef ColBefore(List<Tok> t, int i)
    {
      int j = i - 1;
      if (j < 0)
        return null;
      if (t[j].Text == ")")
      {
        for (int lDepth = 0; j >= 0; j--)
        {
          if (t[j].Text == ")") lDepth++;
          else if (t[j].Text == "(" && --lDepth == 0) break;
        }
        return j > 0 && t[j - 1].Word ? FunctionAt(t, j - 1) : null;
      }
      if (!t[j].Word || FKeywords.Contains(t[j].Text))
        return null;
      if (j >= 2 && t[j - 1].Text == "." && t[j - 2].Word)
        return new ColRef { Qualifier = t[j - 2].Text, Column = t[j].Text };
      return new ColRef { Column = t[j].Text };
    }

    private static void ReadPred(List<Tok> t, int i, SqlShape aShape)
    {
      ColRef lCol = ColBefore(t, i);
      if (lCol == null)
        return;
      Pred lPred = new Pred { Col = lCol };
      switch (t[i].Text)
      {
        case "=": lPred.Kind = PredKind.Eq; break;
        case "IN": lPred.Kind = PredKind.In; break;
        case "LIKE": lPred.Kind = PredKind.Like; break;
        default: lPred.Kind = PredKind.Range; break;
      }
      int j = i + 1;
      if (lPred.Kind == PredKind.Eq && j < t.Count && t[j].Word && !FKeywords.Contains(t[j].Text) && (j + 1 >= t.Count || t[j + 1].Text != "("))
        lPred.Other = ColAt(t, j);
      aShape.Preds.Add(lPred);
    }
  }
}
