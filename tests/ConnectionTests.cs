/*
 * Checks connection profiles, privileges, schema metadata and saved parameters against a database
 * described by an XML document that each test instance writes into its own temporary folder. The
 * constructor points both the settings-folder and database-folder environment variables at that
 * folder and reloads TConnectionManager. Dispose puts back the previous values, reloads again and
 * deletes the folder, so every test starts from a new settings folder and this one database. Check
 * wraps TConnectionManager.CheckAndGetProfile for a single profile and returns both its result
 * code and the profile it filled in.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Preferences;
using Xunit;

namespace OptimizeIndexes.Tests
{
  /// <summary>
  /// Settings and connections against a small database file written here; the settings file goes to a temporary
  /// folder. Tests that change OPTIMIZE_INDEXES_SETTINGS_DIR or ORACLEDB_STUB_DIR share the "Controller" collection,
  /// so they never run side by side.
  /// </summary>
  [Collection("Controller")]
  public class ConnectionTests : IDisposable
  {
    /// <summary>
    /// Only SCOTT is granted the CATALOG role, which carries SELECT ANY DICTIONARY, and only SCOTT
    /// has a current schema. SHOP.ITEMS has a unique index on ID and a two-column index whose
    /// second column, PRICE, is descending; the privilege and index tests below assert exactly
    /// these facts.
    /// </summary>
    private const string cDatabase = @"<Database Name='TESTDB' Version='12.2.0.1.0' ManagementPackAccess='NONE'>
  <Roles><Role Name='CATALOG'><Privilege Name='SELECT ANY DICTIONARY'/></Role></Roles>
  <Users>
    <User Name='SCOTT' Password='tiger' CurrentSchema='SHOP'><Privilege Name='CREATE SESSION'/><Privilege Name='CATALOG'/></User>
    <User Name='CLERK' Password='clerk'><Privilege Name='CREATE SESSION'/></User>
    <User Name='GUEST' Password='guest'><Privilege Name='CREATE SESSION'/></User>
  </Users>
  <Schema Name='SHOP'>
    <Table Name='ITEMS' Rows='1000'>
      <Column Name='ID' Distinct='1000'/><Column Name='NAME' Distinct='990'/><Column Name='PRICE' Distinct='50'/>
      <Index Name='ITEMS_PK' Unique='true'><Column Name='ID'/></Index>
      <Index Name='ITEMS_NAME_PRICE_IX'><Column Name='NAME'/><Column Name='PRICE' Order='DESC'/></Index>
    </Table>
  </Schema>
</Database>";

    /// <summary>
    /// A new folder for every test instance, so its settings and database file are never shared
    /// with another test; the GUID is written without dashes.
    /// </summary>
    private readonly string FFolder = Path.Combine(Path.GetTempPath(), "conn-tests-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Both values are read when the fields are initialised, before the constructor overwrites
    /// them, so Dispose can put back whatever was set, including null.
    /// </summary>
    private readonly string FOldSettings = Environment.GetEnvironmentVariable(TParaBase.SettingsFolderVariable);
    private readonly string FOldDatabases = Environment.GetEnvironmentVariable(OracleDb.OracleDatabase.FolderVariable);

    public ConnectionTests()
    {
      Directory.CreateDirectory(FFolder);
      // The file is named after the database's Name attribute, which the profiles below address
      // after '@'.
      File.WriteAllText(Path.Combine(FFolder, "TESTDB.xml"), cDatabase);
      Environment.SetEnvironmentVariable(TParaBase.SettingsFolderVariable, FFolder);
      Environment.SetEnvironmentVariable(OracleDb.OracleDatabase.FolderVariable, FFolder);
      // The reload comes only after both variables point here, so the manager reads its settings
      // from the new folder.
      TConnectionManager.Load();
    }

    public void Dispose()
    {
      Environment.SetEnvironmentVariable(TParaBase.SettingsFolderVariable, FOldSettings);
      Environment.SetEnvironmentVariable(OracleDb.OracleDatabase.FolderVariable, FOldDatabases);
      // The reload follows the restore, so later tests see the restored folder's settings; this
      // folder is deleted only after that.
      TConnectionManager.Load();
      Directory.Delete(FFolder, true);
    }

    /// <summary>
    /// The profile is read back from the array after the call because CheckAndGetProfile takes the
    /// array by ref. The tests treat 0 as connected and -1 as refused.
    /// </summary>
    private static int Check(string aProfile, string aPin, out ConnectionProfile aResult)
    {
      ConnectionProfile[] lProfiles = { new ConnectionProfile { ProfileString = aProfile, Pin = aPin, OverrideSavePin = true } };
      DataTable lTable = new DataTable();
      string[] lVersions = new string[1];
      int lResult = TConnectionManager.CheckAndGetProfile(ref lProfiles, ref lTable, ref lVersions);
      aResult = lProfiles[0];
      return lResult;
    }

    [Fact]
    public void WrongPasswordIsRefused()
    {
      ConnectionProfile lProfile;
      // A refused check still fills the profile with the error and marks the user NotConnected,
      // and no database privilege is kept for it.
      Assert.Equal(-1, Check("guest@testdb", "wrong", out lProfile));
      Assert.StartsWith("ORA-01017", lProfile.ErrorMessage);
      Assert.Equal(rcConnection.NotConnected, lProfile.PrivilegeUser);
      Assert.False(TConnectionManager.IsConnected("GUEST@TESTDB"));
      Assert.Null(new TDBAccessHelper("GUEST@TESTDB").GetDatabasePrivilege("GUEST@TESTDB"));
    }

    [Fact]
    public void CurrentSchemaAndIndexesComeFromTheDatabaseFile()
    {
      ConnectionProfile lProfile;
      Assert.Equal(0, Check("scott@testdb", "tiger", out lProfile));
      // The current schema comes from SCOTT's CurrentSchema attribute, not from the user name.
      Assert.Equal("SHOP", TConnectionManager.GetCurrentSchema("SCOTT@TESTDB"));
      using (TScanDBAccessHelper lHelper = new TScanDBAccessHelper("SCOTT@TESTDB"))
      {
        // The table name is given in lower case and the schema as null, yet the indexes come back
        // in the order the file declares them.
        DataTable lIndexes = lHelper.GetTableAllIndexes("items", null);
        Assert.Equal(new[] { "ITEMS_PK", "ITEMS_NAME_PRICE_IX" }, lIndexes.Rows.Cast<DataRow>().Select(r => (string)r["INDEX_NAME"]));
        DataRow lPrice = lHelper.GetTableColumnsOfIndex("ITEMS", "SHOP").Rows.Cast<DataRow>().Single(r => (string)r["COLUMN_NAME"] == "PRICE");
        // PRICE appears in only one index, so Single finds it. It comes back second in
        // ITEMS_NAME_PRICE_IX as a decimal position, and its Order='DESC' becomes DESCEND.
        Assert.Equal(2m, (decimal)lPrice["COLUMN_POSITION"]);
        Assert.Equal("DESC", lPrice["DESCEND"]);
      }
    }

    [Fact]
    public void PrivilegesComeFromTheDatabaseFile()
    {
      ConnectionProfile lProfile;
      Assert.Equal(0, Check("SCOTT@TESTDB", "tiger", out lProfile));
      // SCOTT holds CATALOG and rates as a power user; CLERK, with only CREATE SESSION, is
      // limited.
      Assert.Equal(rcConnection.PowerUser, lProfile.PrivilegeUser);
      Assert.Equal(0, Check("CLERK@TESTDB", "clerk", out lProfile));
      Assert.Equal(rcConnection.LimitedUser, lProfile.PrivilegeUser);
      using (TDBAccessHelper lHelper = new TDBAccessHelper("SCOTT@TESTDB"))
      {
        ConnectionPrivilege lScott = (ConnectionPrivilege)lHelper.GetDatabasePrivilege("SCOTT@TESTDB");
        ConnectionPrivilege lClerk = (ConnectionPrivilege)lHelper.GetDatabasePrivilege("CLERK@TESTDB");
        // Version 12 matches the file's Version attribute 12.2.0.1.0. AWR is refused even to
        // SCOTT, and CLERK's refusal of index recommendation names DBA_TABLES.
        Assert.Equal(12, lScott.PrivAllModules.Version);
        Assert.True(lScott.PrivUIA.RecommendIndex.bHaveAccess);
        Assert.False(lScott.PrivUIA.AWR.bHaveAccess);
        Assert.False(lClerk.PrivUIA.RecommendIndex.bHaveAccess);
        Assert.Contains("DBA_TABLES", lClerk.PrivUIA.RecommendIndex.ErrorReason);
      }
    }

    [Fact]
    public void AProfileConnectedInThisRunIsCheckedWithoutAskingAgain()
    {
      ConnectionProfile lProfile;
      // The first connect, with the right password, makes the profile known to this run.
      Assert.Equal(0, Check("CLERK@TESTDB", "clerk", out lProfile));
      // Stays -9 if the thread never assigns a result.
      int lResult = -9;
      bool lAsked = false;
      // The second check, with an empty pin, runs on an STA thread. A WinForms timer ticks only
      // while its thread pumps messages, which a modal dialog does, so it could close a connect
      // dialog and let the check return.
      Thread lThread = new Thread(() =>
      {
        // Should the connect dialog open, it is noted and cancelled.
        using (System.Windows.Forms.Timer lTimer = new System.Windows.Forms.Timer { Interval = 300 })
        {
          lTimer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "frmConnect").ToList().ForEach(f => { lAsked = true; f.Close(); });
          lTimer.Start();
          lResult = Check("CLERK@TESTDB", string.Empty, out lProfile);
        }
      });
      lThread.SetApartmentState(ApartmentState.STA);
      lThread.Start();
      // The one-minute limit makes a dialog that cannot be closed fail the test instead of hanging
      // it.
      Assert.True(lThread.Join(60000));
      Assert.False(lAsked);
      Assert.Equal(0, lResult);
    }

    [Fact]
    public void ParameterSetIsReadBackAfterReload()
    {
      // 4 is the value before anything is saved, since the settings folder is new.
      Assert.Equal(4, TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.DEFAULT_COMPOSITE_COLUMN_NUM));
      TConnectionManager.SetParameterValue(TParaBase.ParameterKey.DEFAULT_COMPOSITE_COLUMN_NUM, "7");
      TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Scanner_SkipDual, "F");
      // Load rereads the settings, so both values must have been written out rather than only held
      // in memory; "F" reads back as false.
      TConnectionManager.Load();
      Assert.Equal(7, TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.DEFAULT_COMPOSITE_COLUMN_NUM));
      Assert.False(TConnectionManager.GetBolParameterValue(TParaBase.ParameterKey.Scanner_SkipDual));
      Assert.True(File.Exists(TParaBase.SettingsFile));
    }
  }
}
