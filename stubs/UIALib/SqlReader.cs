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
    /// <summary>The operator as written: =, &lt;, &lt;=, &gt;, &gt;=, IN, LIKE or BETWEEN.</summary>
    public string Op;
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
    private static readonly Regex FStart = new Regex(@"(SELECT|INSERT|UPDATE|DELETE|MERGE|WITH)$", RegexOptions.IgnoreCase);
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
    /// SELECT/INSERT/UPDATE/DELETE/MERGE/WITH (so SQL inside PL/SQL is found) and ending early at a ')' it did not
    /// open. Item1 is the offset in aText. With aWholeWord a keyword counts only as a word of its own; without, also
    /// where a longer word ends in it ("xSELECT").
    /// </summary>
    public static List<Tuple<int, string>> Split(string aText, bool aWholeWord)
    {
      List<Tuple<int, string>> lResult = new List<Tuple<int, string>>();
      int lStart = 0;
      string lText = aText ?? "";
      foreach (Match lMatch in FToken.Matches(lText))
      {
        bool lSlash = lMatch.Value == "/" && LineOnly(lText, lMatch.Index);
        if (lMatch.Value == ";" || lSlash)
        {
          Add(lResult, lText, lStart, lMatch.Index, aWholeWord);
          lStart = lMatch.Index + 1;
        }
      }
      Add(lResult, lText, lStart, lText.Length, aWholeWord);
      return lResult;
    }

    private static bool LineOnly(string aText, int aPos)
    {
      int lBegin = aText.LastIndexOf('\n', Math.Max(0, aPos - 1)) + 1;
      int lEnd = aText.IndexOf('\n', aPos);
      return aText.Substring(lBegin, (lEnd < 0 ? aText.Length : lEnd) - lBegin).Trim() == "/";
    }

    private static void Add(List<Tuple<int, string>> aList, string aText, int aFrom, int aTo, bool aWholeWord)
    {
      string lChunk = aText.Substring(aFrom, aTo - aFrom);
      // The '(' that open the chunk, with only blanks and comments beside them: how many, and where the first stands.
      int lLeading = 0, lLeadingAt = 0;
      // The statement starts at its first keyword outside comments and strings.
      foreach (Match lMatch in FToken.Matches(lChunk))
      {
        Match lKeyword = FStart.Match(lMatch.Value);
        if (lKeyword.Success && (lKeyword.Index == 0 || (!aWholeWord && (char.IsLetter(lMatch.Value[0]) || lMatch.Value[0] == '_'))))
        {
          // Parentheses that open the chunk are the statement's own ("(SELECT ...) UNION (SELECT ...)"). One begun inside
          // others ("FOR r IN (SELECT ...) LOOP") ends at the ')' that closes them; the rest is read on.
          bool lOwn = lLeading > 0 && lKeyword.Index == 0;
          int lDepth = lOwn ? lLeading : 0;
          int lBegin = lOwn ? lLeadingAt : lMatch.Index + lKeyword.Index;
          Match lEnd = lMatch.NextMatch();
          while (lEnd.Success && (lDepth += lEnd.Value == "(" ? 1 : lEnd.Value == ")" ? -1 : 0) >= 0)
            lEnd = lEnd.NextMatch();
          string lSQL = lChunk.Substring(lBegin, (lEnd.Success ? lEnd.Index : lChunk.Length) - lBegin).Trim();
          if (lSQL.Length > 0)
            aList.Add(Tuple.Create(aFrom + lBegin, lSQL));
          if (lEnd.Success)
            Add(aList, aText, aFrom + lEnd.Index + 1, aTo, aWholeWord);
          return;
        }
        if (lMatch.Value == "(" && lLeading >= 0)
          lLeadingAt = lLeading++ == 0 ? lMatch.Index : lLeadingAt;
        else if (!IsBlank(lMatch.Value))
          lLeading = -1;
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

    #region Statements in a program source
    /// <summary>How a program language writes comments and string literals and joins literals into one string.</summary>
    private class Language
    {
      public string[] Line = { "//" };
      public string[][] Block = { new[] { "/*", "*/" } };
      public string Quotes = "\"'";
      /// <summary>Whether three quotes open a literal of many lines.</summary>
      public bool Triple;
      /// <summary>A backslash escapes the next character; otherwise a doubled quote stands for one.</summary>
      public bool Backslash = true;
      /// <summary>The operators between two literals that make one string of them (literals side by side join too).</summary>
      public string[] Joins = { "+" };
      /// <summary>What ends embedded SQL ("EXEC SQL ... ;" in Pro*C, "EXEC SQL ... END-EXEC" in COBOL); null when there is none.</summary>
      public string Exec;
      /// <summary>Whether a '*' or '/' in column 7 makes the line a comment (fixed-format COBOL).</summary>
      public bool Column7;
    }

    private static readonly Language FC = new Language { Triple = true };
    private static readonly Dictionary<string, Language> FLanguages = new Dictionary<string, Language>(StringComparer.OrdinalIgnoreCase)
    {
      { ".java", FC }, { ".c", FC }, { ".cpp", FC }, { ".h", FC }, { ".cs", FC }, { ".pc", new Language { Exec = ";" } },
      { ".php", new Language { Line = new[] { "//", "#" }, Joins = new[] { "." } } },
      { ".py", new Language { Line = new[] { "#" }, Block = new string[0][], Triple = true } },
      { ".vb", new Language { Line = new[] { "'" }, Block = new string[0][], Quotes = "\"", Backslash = false, Joins = new[] { "&", "+", "_" } } },
      { ".pas", new Language { Block = new[] { new[] { "{", "}" }, new[] { "(*", "*)" } }, Quotes = "'", Backslash = false } },
      { ".cob", new Language { Line = new[] { "*>" }, Block = new string[0][], Backslash = false, Joins = new[] { "&" }, Exec = "END-EXEC", Column7 = true } }
    };
    private static readonly Regex FExec = new Regex(@"\GEXEC\s+SQL\b", RegexOptions.IgnoreCase);
    /// <summary>A PL/SQL block embedded in Pro*C: "EXEC SQL EXECUTE BEGIN ... END; END-EXEC;".</summary>
    private static readonly Regex FExecute = new Regex(@"\G\s*EXECUTE\s+(BEGIN|DECLARE)\b", RegexOptions.IgnoreCase);

    /// <summary>Whether aFileName is a program source (by its extension), whose SQL stands in its string literals or embedded SQL.</summary>
    public static bool IsProgramSource(string aFileName)
    {
      return FLanguages.ContainsKey(System.IO.Path.GetExtension(aFileName ?? ""));
    }

    /// <summary>Whether aLine of the program source aFileName is a comment line as a whole.</summary>
    public static bool IsCommentLine(string aFileName, string aLine)
    {
      return FLanguages[System.IO.Path.GetExtension(aFileName)].Column7 && aLine.Length > 6 && (aLine[6] == '*' || aLine[6] == '/');
    }

    private static bool At(string aText, int aPos, string aWhat)
    {
      return string.CompareOrdinal(aText, aPos, aWhat, 0, aWhat.Length) == 0;
    }

    /// <summary>
    /// The statements in the string literals of the program source aText (aFileName gives its language): literals
    /// joined by the language's operators, or side by side, make one string, read as Split reads a script; and those
    /// of its embedded SQL. Item1 is the offset in aText where the statement starts. With aSkipComment, literals and
    /// embedded SQL inside comments are passed over.
    /// </summary>
    public static List<Tuple<int, string>> SplitSource(string aText, string aFileName, bool aSkipComment, bool aWholeWord)
    {
      Language l = FLanguages[System.IO.Path.GetExtension(aFileName)];
      List<Tuple<int, string>> lResult = new List<Tuple<int, string>>();
      StringBuilder lString = new StringBuilder();
      List<int> lAt = new List<int>();
      Action lEnd = () =>
      {
        lResult.AddRange(Split(lString.ToString(), aWholeWord).Select(x => Tuple.Create(lAt[x.Item1], x.Item2)));
        lString.Clear();
        lAt.Clear();
      };
      for (int i = 0; i < aText.Length;)
      {
        string[] lBlock = aSkipComment ? l.Block.FirstOrDefault(b => At(aText, i, b[0])) : null;
        Match lExec = l.Exec == null || (i > 0 && char.IsLetterOrDigit(aText[i - 1])) ? null : FExec.Match(aText, i);
        if (char.IsWhiteSpace(aText[i]))
          i++;
        else if (aSkipComment && l.Line.Any(c => At(aText, i, c)))
          i = aText.IndexOf('\n', i) < 0 ? aText.Length : aText.IndexOf('\n', i);
        else if (lBlock != null)
          i = aText.IndexOf(lBlock[1], i + lBlock[0].Length) < 0 ? aText.Length : aText.IndexOf(lBlock[1], i + lBlock[0].Length) + lBlock[1].Length;
        else if (lExec != null && lExec.Success)
        {
          // Embedded SQL up to its end (outside its literals) is read as a script.
          lEnd();
          int lFrom = i + lExec.Length;
          string lClose = l.Exec == ";" && FExecute.IsMatch(aText, lFrom) ? "END-EXEC" : l.Exec;
          int lTo = aText.Length;
          for (Match m = FToken.Match(aText, lFrom); m.Success && lTo == aText.Length; m = m.NextMatch())
            if (string.Compare(aText, m.Index, lClose, 0, lClose.Length, StringComparison.OrdinalIgnoreCase) == 0)
              lTo = m.Index;
          lResult.AddRange(Split(aText.Substring(lFrom, lTo - lFrom), aWholeWord).Select(x => Tuple.Create(lFrom + x.Item1, x.Item2)));
          i = Math.Min(aText.Length, lTo + lClose.Length);
        }
        else if (l.Quotes.IndexOf(aText[i]) >= 0)
        {
          // A literal ends at its line's end, but for a C# verbatim (@"...") or a triple-quoted one.
          char lQuote = aText[i];
          bool lVerbatim = i > 0 && aText[i - 1] == '@';
          string lClose = l.Triple && At(aText, i, new string(lQuote, 3)) ? new string(lQuote, 3) : lQuote.ToString();
          for (i += lClose.Length; i < aText.Length; i++)
          {
            bool lDoubled = (!l.Backslash || lVerbatim) && lClose.Length == 1 && At(aText, i, new string(lQuote, 2));
            if ((At(aText, i, lClose) && !lDoubled) || (aText[i] == '\n' && !lVerbatim && lClose.Length == 1))
              break;
            lAt.Add(i);
            if (lDoubled)
              i++;
            else if (l.Backslash && !lVerbatim && aText[i] == '\\' && i + 1 < aText.Length)
            {
              char lEscaped = aText[++i];
              lString.Append(lEscaped == 'n' ? '\n' : lEscaped == 't' ? '\t' : lEscaped == 'r' ? '\r' : lEscaped);
              continue;
            }
            lString.Append(aText[i]);
          }
          i = Math.Min(aText.Length, i + lClose.Length);
        }
        else if (lString.Length > 0 && l.Joins.Any(j => At(aText, i, j)))
          i += l.Joins.First(j => At(aText, i, j)).Length;
        else
        {
          // Anything else ends the string the literals so far make.
          lEnd();
          i++;
        }
      }
      lEnd();
      return lResult;
    }
    #endregion

    /// <summary>Whether a token of FToken is blanks or a comment.</summary>
    private static bool IsBlank(string aToken)
    {
      return char.IsWhiteSpace(aToken[0]) || aToken.StartsWith("--") || aToken.StartsWith("/*");
    }

    private static List<Tok> Tokens(string aSQL)
    {
      List<Tok> lTokens = new List<Tok>();
      foreach (Match lMatch in FToken.Matches(aSQL ?? ""))
      {
        string lText = lMatch.Value;
        if (IsBlank(lText))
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
      Pred lPred = new Pred { Col = lCol, Op = t[i].Text };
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
