// Stands in for the Oracle database server: the ORA- error it raises (bad logon, unknown database, missing privilege).
using System;

namespace OracleDb
{
  /// <summary>An Oracle error: Message reads "ORA-01017: invalid username/password; logon denied".</summary>
  public sealed class OracleDbException : Exception
  {
    public OracleDbException(int aNumber, string aText) : base(string.Format("ORA-{0:00000}: {1}", aNumber, aText))
    {
      Number = aNumber;
    }

    public int Number { get; private set; }
  }
}
