using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using OracleDb;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
  /// <summary>
  /// Keeps the parameters, the stored connection profiles and the open connections. A profile is "USER@DATABASE";
  /// DATABASE names the file DATABASE.xml of the Oracle database stand-in (stubs/OracleDb), found in
  /// TParaComm.DatabaseFolder or the folder ORACLEDB_STUB_DIR names. Parameters, profiles and saved (encrypted)
  /// passwords live in the settings file (TParaBase); open connections and typed passwords only in memory.
  /// </summary>
  public class TConnectionManager
  {
    private const string cParameters = "Parameters";
    private const string cProfiles = "Profiles";
    private const string cModuleVersions = "ModuleVersions";
    private static readonly object FLock = new object();
    private static readonly Dictionary<string, OracleSession> FSessions = new Dictionary<string, OracleSession>(StringComparer.OrdinalIgnoreCase);
    private static readonly Dictionary<string, string> FPins = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

    public delegate void void_ConnectionProfile(ConnectionProfile aProfile);

    /// <summary>
    /// Raised once a profile gets connected (not again while it stays connected).
    /// </summary>
    public static event void_ConnectionProfile OnConnected;

    /// <summary>
    /// Reads the settings file again.
    /// </summary>
    public static void Load()
    {
      TParaBase.Load();
    }

    #region Parameters
    /// <summary>
    /// The stored text, else the key's default, else an empty string.
    /// </summary>
    public static string GetStrParameterValue(TParaBase.ParameterKey aKey)
    {
      return TParaBase.GetValue(cParameters, aKey.ToString()) ?? TParaBase.GetDefault(aKey) ?? string.Empty;
    }

    /// <summary>
    /// The value as an integer; 0 when it is not one.
    /// </summary>
    public static int GetIntParameterValue(TParaBase.ParameterKey aKey)
    {
      int lValue;
      return int.TryParse(GetStrParameterValue(aKey).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out lValue) ? lValue : 0;
    }

    /// <summary>
    /// True for "T", "True", "Y", "Yes" or "1" (any case).
    /// </summary>
    public static bool GetBolParameterValue(TParaBase.ParameterKey aKey)
    {
      string lValue = GetStrParameterValue(aKey).Trim().ToUpperInvariant();
      return lValue == "T" || lValue == "TRUE" || lValue == "Y" || lValue == "YES" || lValue == "1";
    }

    public static void SetParameterValue(TParaBase.ParameterKey aKey, string aValue)
    {
      TParaBase.SetValue(cParameters, aKey.ToString(), aValue);
    }
    #endregion

    #region Profiles and sessions
    private static string Normalize(string aProfileString)
    {
      string[] lParts = ConnectionProfile.Split(aProfileString);
      return lParts[0].Length == 0 ? lParts[1] : ConnectionProfile.Compose(lParts[0], lParts[1]);
    }

    private static OracleDatabase OpenDatabase(string aProfileString)
    {
      OracleDatabase.Folder = TParaComm.Instance.DatabaseFolder;
      return OracleDatabase.Open(ConnectionProfile.Split(aProfileString)[1]);
    }

    private static string PrivilegeUserOf(OracleSession aSession)
    {
      return aSession.HasPrivilege(OracleSession.SelectAnyDictionary) ? rcConnection.PowerUser : rcConnection.LimitedUser;
    }

    private static ConnectionProfile StoredProfile(string aProfileString)
    {
      string lName = Normalize(aProfileString);
      string lSavePin = TParaBase.GetValue(cProfiles, lName, "SavePin");
      if (lSavePin == null)
      {
        return null;
      }
      string lPin = TParaBase.GetValue(cProfiles, lName, "Pin");
      return new ConnectionProfile { ProfileString = lName, SavePin = lSavePin == "T", Pin = lPin == null ? string.Empty : Encryption(lName, lPin, false) };
    }

    /// <summary>
    /// Stores a profile; its password only when SavePin is set (an empty Pin then keeps the saved one).
    /// </summary>
    private static void StoreProfile(ConnectionProfile aProfile)
    {
      string lName = Normalize(aProfile.ProfileString);
      string lPin = !aProfile.SavePin ? null
        : string.IsNullOrEmpty(aProfile.Pin) ? TParaBase.GetValue(cProfiles, lName, "Pin") : Encryption(lName, aProfile.Pin, true);
      TParaBase.SetValues(cProfiles, lName, "SavePin", aProfile.SavePin ? "T" : "F", "Pin", lPin);
    }

    /// <summary>
    /// The stored profiles, each with its saved password (if any) and whether it is connected.
    /// </summary>
    public static List<ConnectionProfile> GetProfiles()
    {
      List<ConnectionProfile> lProfiles = TParaBase.GetNames(cProfiles).Select(StoredProfile).Where(p => p != null).ToList();
      foreach (ConnectionProfile lProfile in lProfiles)
      {
        OracleSession lSession;
        lock (FLock)
        {
          FSessions.TryGetValue(lProfile.ProfileString, out lSession);
        }
        lProfile.PrivilegeUser = lSession == null ? rcConnection.NotConnected : PrivilegeUserOf(lSession);
      }
      return lProfiles;
    }

    public static bool IsConnected(string aProfileString)
    {
      lock (FLock)
      {
        return !string.IsNullOrEmpty(aProfileString) && FSessions.ContainsKey(Normalize(aProfileString));
      }
    }

    /// <summary>
    /// Logs on and keeps the session; a profile not connected before is added to aFresh.
    /// </summary>
    private static OracleSession Connect(string aProfileString, string aPin, List<ConnectionProfile> aFresh)
    {
      string lName = Normalize(aProfileString);
      OracleSession lSession = OpenDatabase(lName).Connect(ConnectionProfile.Split(lName)[0], aPin);
      bool lFresh;
      lock (FLock)
      {
        lFresh = !FSessions.ContainsKey(lName);
        FSessions[lName] = lSession;
        FPins[lName] = aPin;
      }
      if (lFresh)
      {
        aFresh.Add(new ConnectionProfile { ProfileString = lName, PrivilegeUser = PrivilegeUserOf(lSession), ErrorMessage = string.Empty });
      }
      return lSession;
    }

    private static void RaiseConnected(List<ConnectionProfile> aFresh)
    {
      void_ConnectionProfile lHandler = OnConnected;
      if (lHandler != null)
      {
        aFresh.ForEach(p => lHandler(p));
      }
    }

    /// <summary>
    /// The open session of a profile, reconnecting with the known or saved password when the database file changed
    /// or the profile is not connected yet; null when that is not possible. Never asks the user.
    /// </summary>
    public static OracleSession GetSession(string aProfileString)
    {
      if (string.IsNullOrEmpty(aProfileString))
      {
        return null;
      }
      string lName = Normalize(aProfileString);
      OracleSession lSession;
      string lPin;
      lock (FLock)
      {
        FSessions.TryGetValue(lName, out lSession);
        FPins.TryGetValue(lName, out lPin);
      }
      List<ConnectionProfile> lFresh = new List<ConnectionProfile>();
      try
      {
        if (lSession != null && lSession.Database == OpenDatabase(lName))
        {
          return lSession;
        }
        if (string.IsNullOrEmpty(lPin))
        {
          ConnectionProfile lStored = StoredProfile(lName);
          lPin = lStored == null ? null : lStored.Pin;
        }
        lSession = string.IsNullOrEmpty(lPin) ? null : Connect(lName, lPin, lFresh);
      }
      catch (OracleDbException)
      {
        lock (FLock)
        {
          FSessions.Remove(lName);
        }
        return null;
      }
      RaiseConnected(lFresh);
      return lSession;
    }

    public static string GetCurrentSchema(string aConnectionProfile)
    {
      OracleSession lSession = GetSession(aConnectionProfile);
      return lSession == null ? string.Empty : lSession.CurrentSchema;
    }

    /// <summary>
    /// Runs on the main window's thread when called from another one (the connect dialog is a window).
    /// </summary>
    private static T InUI<T>(Func<T> aFunc)
    {
      Form lForm = MainChildForm.Form;
      if (lForm != null && !lForm.IsDisposed && lForm.IsHandleCreated && lForm.InvokeRequired)
      {
        return (T)lForm.Invoke(aFunc);
      }
      return aFunc();
    }

    /// <summary>
    /// Shows the connect dialog until a logon works (true; the profile then holds what was entered) or it is cancelled.
    /// </summary>
    private static bool ConnectWithDialog(ConnectionProfile aProfile, bool aLockIdentity, bool aForceSavePin, List<ConnectionProfile> aFresh)
    {
      return InUI(() =>
      {
        string lError = aProfile.ErrorMessage;
        while (true)
        {
          using (frmConnect lForm = new frmConnect(aProfile, aLockIdentity, lError))
          {
            if (aForceSavePin)
            {
              lForm.SavePassword = true;
            }
            // Centred on the main window: without an owner Mono shows each dialog 22 px further than the one before.
            Form lOwner = MainChildForm.Form;
            if (lForm.ShowDialog(lOwner != null && lOwner.Visible ? lOwner : null) != DialogResult.OK)
            {
              return false;
            }
            aProfile.ProfileString = lForm.ProfileString;
            aProfile.Pin = lForm.Password;
            aProfile.SavePin = lForm.SavePassword || aForceSavePin;
          }
          try
          {
            aProfile.PrivilegeUser = PrivilegeUserOf(Connect(aProfile.ProfileString, aProfile.Pin, aFresh));
            aProfile.ErrorMessage = string.Empty;
            return true;
          }
          catch (OracleDbException ex)
          {
            lError = ex.Message;
          }
        }
      });
    }

    private static void PutRow(DataTable aTable, ConnectionProfile aProfile, string aVersion)
    {
      foreach (string lColumn in new string[] { "ProfileString", "UserName", "Database", "Version", "PrivilegeUser", "SavePin" })
      {
        if (!aTable.Columns.Contains(lColumn))
        {
          aTable.Columns.Add(lColumn);
        }
      }
      DataRow lRow = aTable.Rows.Cast<DataRow>().FirstOrDefault(r => string.Equals(r["ProfileString"] as string, aProfile.ProfileString, StringComparison.OrdinalIgnoreCase));
      if (lRow == null)
      {
        lRow = aTable.Rows.Add();
      }
      lRow["ProfileString"] = aProfile.ProfileString;
      lRow["UserName"] = aProfile.UserName;
      lRow["Database"] = aProfile.Database;
      lRow["PrivilegeUser"] = aProfile.PrivilegeUser;
      lRow["SavePin"] = aProfile.SavePin ? "T" : "F";
      if (aVersion != null)
      {
        lRow["Version"] = aVersion;
      }
    }

    /// <summary>
    /// Connects each profile with its Pin (or, unless OverrideSavePin, its saved password). Without a user, a
    /// database or a password the connect dialog asks for them. Returns 0 when all are connected (aVersions gets
    /// the database versions, aTable a row per profile, new profiles are stored), -1 when a logon fails
    /// (ErrorMessage says why) and 2 when the dialog is cancelled.
    /// </summary>
    public static int CheckAndGetProfile(ref ConnectionProfile[] aProfiles, ref DataTable aTable, ref string[] aVersions)
    {
      List<ConnectionProfile> lFresh = new List<ConnectionProfile>();
      int lResult = 0;
      for (int i = 0; i < aProfiles.Length && lResult == 0; i++)
      {
        ConnectionProfile lProfile = aProfiles[i];
        lProfile.ErrorMessage = string.Empty;
        lProfile.PrivilegeUser = rcConnection.NotConnected;
        lProfile.ProfileString = Normalize(lProfile.ProfileString);
        ConnectionProfile lStored = StoredProfile(lProfile.ProfileString);
        if (!lProfile.OverrideSavePin && lStored != null)
        {
          lProfile.SavePin = lStored.SavePin;
          lProfile.Pin = string.IsNullOrEmpty(lProfile.Pin) ? lStored.Pin : lProfile.Pin;
        }
        // A profile connected in this run logs on again with the password it connected with.
        string lHeld;
        if (string.IsNullOrEmpty(lProfile.Pin) && IsConnected(lProfile.ProfileString))
        {
          lock (FLock)
          {
            lProfile.Pin = FPins.TryGetValue(lProfile.ProfileString, out lHeld) ? lHeld : lProfile.Pin;
          }
        }
        if (lProfile.UserName.Length == 0 || lProfile.Database.Length == 0 || string.IsNullOrEmpty(lProfile.Pin))
        {
          lResult = ConnectWithDialog(lProfile, false, false, lFresh) ? 0 : 2;
        }
        else
        {
          try
          {
            lProfile.PrivilegeUser = PrivilegeUserOf(Connect(lProfile.ProfileString, lProfile.Pin, lFresh));
          }
          catch (OracleDbException ex)
          {
            lProfile.ErrorMessage = ex.Message;
            lResult = -1;
          }
        }
        if (lResult == 0)
        {
          OracleSession lSession = GetSession(lProfile.ProfileString);
          if (aVersions != null && i < aVersions.Length)
          {
            aVersions[i] = lSession.Version;
          }
          if (aTable != null)
          {
            PutRow(aTable, lProfile, lSession.Version);
          }
          if (StoredProfile(lProfile.ProfileString) == null)
          {
            StoreProfile(lProfile);
          }
        }
      }
      RaiseConnected(lFresh);
      return lResult;
    }

    /// <summary>
    /// Stores the profile with its "save password" choice (and password when saved).
    /// </summary>
    public static void ModifyConnection(ref ConnectionProfile aProfile, ref DataTable aTable)
    {
      aProfile.ProfileString = Normalize(aProfile.ProfileString);
      StoreProfile(aProfile);
      if (aTable != null)
      {
        PutRow(aTable, aProfile, null);
      }
    }

    /// <summary>
    /// The profile check the dispatcher runs before a command: connected (or connectable with the saved password),
    /// else the connect dialog asks for the password.
    /// </summary>
    public static bool FormCheckProfile(string aConnectionProfile)
    {
      if (string.IsNullOrEmpty(aConnectionProfile))
      {
        return false;
      }
      if (GetSession(aConnectionProfile) != null)
      {
        return true;
      }
      ConnectionProfile lProfile = StoredProfile(aConnectionProfile) ?? new ConnectionProfile { ProfileString = Normalize(aConnectionProfile) };
      List<ConnectionProfile> lFresh = new List<ConnectionProfile>();
      bool lConnected = ConnectWithDialog(lProfile, true, false, lFresh);
      if (lConnected)
      {
        StoreProfile(lProfile);
      }
      RaiseConnected(lFresh);
      return lConnected;
    }

    /// <summary>
    /// Scheduled runs need saved passwords: for profiles without one, asks (aCaption/aMessage) whether to save it,
    /// then saves the password of the open connection or the one the connect dialog gets. False when declined.
    /// </summary>
    public static bool EnsureConnectionPasswordSaved(string[] aProfiles, string aCaption, string aMessage)
    {
      List<string> lMissing = aProfiles.Where(p => !string.IsNullOrEmpty(p)).Select(Normalize).Distinct()
        .Where(p => { ConnectionProfile s = StoredProfile(p); return s == null || !s.SavePin || string.IsNullOrEmpty(s.Pin); }).ToList();
      if (lMissing.Count == 0)
      {
        return true;
      }
      if (InUI(() => System.Windows.Forms.MessageBox.Show(MainChildForm.Form, aMessage, aCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question)) != DialogResult.OK)
      {
        return false;
      }
      foreach (string lName in lMissing)
      {
        ConnectionProfile lProfile = new ConnectionProfile { ProfileString = lName, SavePin = true };
        lock (FLock)
        {
          string lPin;
          lProfile.Pin = FPins.TryGetValue(lName, out lPin) ? lPin : null;
        }
        List<ConnectionProfile> lFresh = new List<ConnectionProfile>();
        if (string.IsNullOrEmpty(lProfile.Pin) && !ConnectWithDialog(lProfile, true, true, lFresh))
        {
          return false;
        }
        StoreProfile(lProfile);
        RaiseConnected(lFresh);
      }
      return true;
    }

    /// <summary>
    /// Records that a module worked with a database of that version.
    /// </summary>
    public static void AddModuleVersionPairToList(string aModule, string aVersion)
    {
      if (!string.IsNullOrEmpty(aModule) && !string.IsNullOrEmpty(aVersion))
      {
        TParaBase.SetValues(cModuleVersions, aModule + " " + aVersion, "Module", aModule, "Version", aVersion, "LastUsed", DateTime.Now.ToString("s", CultureInfo.InvariantCulture));
      }
    }
    #endregion

    /// <summary>
    /// Encrypts (aEncrypt) a password to Base64 text or decrypts it back, with a key made from aId and this
    /// user and machine; text that does not decrypt gives an empty string.
    /// </summary>
    public static string Encryption(string aId, string aPwd, bool aEncrypt)
    {
      using (Aes lAes = Aes.Create())
      using (Rfc2898DeriveBytes lKey = new Rfc2898DeriveBytes((aId ?? string.Empty) + "|" + Environment.UserName + "|" + Environment.MachineName, Encoding.UTF8.GetBytes("Quest.Tuning.Pin"), 1000))
      {
        lAes.Key = lKey.GetBytes(32);
        if (aEncrypt)
        {
          lAes.GenerateIV();
          byte[] lPlain = Encoding.UTF8.GetBytes(aPwd ?? string.Empty);
          using (ICryptoTransform lEncryptor = lAes.CreateEncryptor())
          {
            return Convert.ToBase64String(lAes.IV.Concat(lEncryptor.TransformFinalBlock(lPlain, 0, lPlain.Length)).ToArray());
          }
        }
        try
        {
          byte[] lAll = Convert.FromBase64String(aPwd ?? string.Empty);
          lAes.IV = lAll.Take(16).ToArray();
          using (ICryptoTransform lDecryptor = lAes.CreateDecryptor())
          {
            return Encoding.UTF8.GetString(lDecryptor.TransformFinalBlock(lAll, 16, lAll.Length - 16));
          }
        }
        catch (Exception ex) when (ex is FormatException || ex is CryptographicException || ex is ArgumentException)
        {
          return string.Empty;
        }
      }
    }
  }
}
