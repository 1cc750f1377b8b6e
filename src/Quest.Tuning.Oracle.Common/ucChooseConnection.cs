using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Quest.Tuning.Common;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;

namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// Chooses a connection profile: lkpConnection lists the stored profiles (with whether each is connected), and
  /// the Connect button opens the connect dialog for the chosen one (or a new one) through
  /// TConnectionManager.CheckAndGetProfile. The chosen profile's details are the SelectedConnection* values.
  /// </summary>
  public class ucChooseConnection : BaseXtraUserControl
  {
    public DevExpressLookUpEdit lkpConnection;
    private readonly Button FConnect = new Button { Text = "Connect...", Dock = DockStyle.Right, Width = 75 };
    private readonly TLayoutSetting FConnectionLayout = new TLayoutSetting { UseLayout = true };
    private readonly List<string> FExtraProfiles = new List<string>();
    private List<ConnectionProfile> FProfiles;

    public delegate void SelectedGroupEventHandler();

    /// <summary>
    /// A profile was connected (or defined) with the Connect button and is now the chosen one.
    /// </summary>
    public event SelectedGroupEventHandler OnProfileUpdated;

    /// <summary>
    /// Another profile was chosen.
    /// </summary>
    public event SelectedGroupEventHandler OnSelectedGroupChanged;

    public ucChooseConnection()
    {
      lkpConnection = new DevExpressLookUpEdit { Dock = DockStyle.Fill };
      lkpConnection.Properties.DisplayMember = "ProfileString";
      lkpConnection.Properties.ValueMember = "ProfileString";
      lkpConnection.Properties.Columns.Add(new LookUpColumnInfo("ProfileString", "Connection"));
      lkpConnection.Properties.Columns.Add(new LookUpColumnInfo("PrivilegeUser", "Status"));
      Controls.Add(lkpConnection);
      Controls.Add(FConnect);
      Height = 22;
      SelectedConnectionMessage = SelectedConnectionErrorMessage = string.Empty;
      lkpConnection.EditValueChanged += (s, e) =>
      {
        UpdateSelected();
        OnSelectedGroupChanged?.Invoke();
      };
      FConnect.Click += (s, e) => Connect();
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      if (!DesignMode)
      {
        GetConnectionInfo();
      }
    }

    /// <summary>
    /// Where the profile list's layout is kept.
    /// </summary>
    public TLayoutSetting ConnectionLayout
    {
      get { return FConnectionLayout; }
    }

    public string SelectedConnectionMessage { get; set; }
    public string SelectedConnectionErrorMessage { get; set; }

    private ConnectionProfile Selected
    {
      get
      {
        string lValue = lkpConnection.EditValue as string;
        if (string.IsNullOrEmpty(lValue) || FProfiles == null)
        {
          return null;
        }
        return FProfiles.FirstOrDefault(p => SameProfile(p.ProfileString, lValue)) ?? new ConnectionProfile { ProfileString = lValue, Pin = string.Empty };
      }
    }

    public string SelectedConnectionUser
    {
      get { return Selected == null ? string.Empty : Selected.UserName; }
    }

    public string SelectedConnectionPIN
    {
      get { return Selected == null ? string.Empty : Selected.Pin ?? string.Empty; }
    }

    public bool SelectedConnectionSavePassword
    {
      get { return Selected != null && Selected.SavePin; }
    }

    /// <summary>
    /// The role the session logs on with; profiles log on as normal users.
    /// </summary>
    public string SelectedConnectionConnectAs
    {
      get { return Selected == null ? string.Empty : "Normal"; }
    }

    /// <summary>
    /// How the database is found: the profile's database name is an alias the connection layer resolves.
    /// </summary>
    public string SelectedConnectionConnectMethod
    {
      get { return Selected == null ? string.Empty : "TNS"; }
    }

    private static bool SameProfile(string aProfile1, string aProfile2)
    {
      return string.Join("@", ConnectionProfile.Split(aProfile1)) == string.Join("@", ConnectionProfile.Split(aProfile2));
    }

    private static string Normalize(string aProfile)
    {
      string[] lParts = ConnectionProfile.Split(aProfile);
      return lParts[0].Length == 0 ? lParts[1] : ConnectionProfile.Compose(lParts[0], lParts[1]);
    }

    /// <summary>
    /// Reads the stored profiles (and whether each is connected) again; the chosen one stays chosen.
    /// </summary>
    public void GetConnectionInfo()
    {
      FProfiles = TConnectionManager.GetProfiles();
      foreach (string lExtra in FExtraProfiles.Where(x => !FProfiles.Any(p => SameProfile(p.ProfileString, x))))
      {
        FProfiles.Add(new ConnectionProfile { ProfileString = lExtra, Pin = string.Empty, PrivilegeUser = rcConnection.NotConnected });
      }
      DataTable lTable = new DataTable("Profiles");
      lTable.Columns.Add("ProfileString");
      lTable.Columns.Add("PrivilegeUser");
      foreach (ConnectionProfile lProfile in FProfiles.OrderBy(p => p.ProfileString, StringComparer.OrdinalIgnoreCase))
      {
        lTable.Rows.Add(lProfile.ProfileString, lProfile.PrivilegeUser);
      }
      DataTable lOld = lkpConnection.Properties.DataSource as DataTable;
      lkpConnection.Properties.DataSource = lTable;
      if (lOld != null)
      {
        lOld.Dispose();
      }
      UpdateSelected();
    }

    /// <summary>
    /// The profile as the list spells it; a profile not stored (e.g. one a workload names) is added to the list.
    /// Null for no profile.
    /// </summary>
    public string EnsureMatch(string aConnectionProfile)
    {
      if (string.IsNullOrWhiteSpace(aConnectionProfile))
      {
        return null;
      }
      if (FProfiles == null)
      {
        GetConnectionInfo();
      }
      ConnectionProfile lFound = FProfiles.FirstOrDefault(p => SameProfile(p.ProfileString, aConnectionProfile));
      if (lFound != null)
      {
        return lFound.ProfileString;
      }
      FExtraProfiles.Add(Normalize(aConnectionProfile));
      GetConnectionInfo();
      return Normalize(aConnectionProfile);
    }

    private void UpdateSelected()
    {
      ConnectionProfile lProfile = Selected;
      SelectedConnectionErrorMessage = string.Empty;
      SelectedConnectionMessage = lProfile == null ? string.Empty
        : lProfile.PrivilegeUser ?? rcConnection.NotConnected;
    }

    /// <summary>
    /// Opens the connect dialog for the chosen profile (empty or already connected: a new one); once connected it is
    /// stored and chosen.
    /// </summary>
    private void Connect()
    {
      string lChosen = lkpConnection.EditValue as string ?? string.Empty;
      ConnectionProfile[] lProfiles = { new ConnectionProfile { ProfileString = TConnectionManager.IsConnected(lChosen) ? string.Empty : lChosen, Pin = string.Empty, OverrideSavePin = true } };
      DataTable lTable = new DataTable("TempProfiles");
      string[] lVersions = new string[1];
      int lResult = TConnectionManager.CheckAndGetProfile(ref lProfiles, ref lTable, ref lVersions);
      lTable.Dispose();
      if (lResult == -1)
      {
        ShowMessage.Error(lProfiles[0].ErrorMessage, MessageBoxButtons.OK);
        SelectedConnectionErrorMessage = lProfiles[0].ErrorMessage;
        return;
      }
      if (lResult != 0)
      {
        return;
      }
      ConnectionProfile lConnected = lProfiles[0];
      DataTable lNoTable = null;
      TConnectionManager.ModifyConnection(ref lConnected, ref lNoTable);
      GetConnectionInfo();
      lkpConnection.EditValue = EnsureMatch(lConnected.ProfileString);
      UpdateSelected();
      OnProfileUpdated?.Invoke();
    }
  }
}
