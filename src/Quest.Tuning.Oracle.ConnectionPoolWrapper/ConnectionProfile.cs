namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
  /// <summary>
  /// A connection profile: "USER@DATABASE" with its password (Pin) and whether the password is saved, plus what
  /// the last check reported (PrivilegeUser: Power User, Limited User or Not connected; ErrorMessage).
  /// </summary>
  public class ConnectionProfile
  {
    public string ProfileString { get; set; }
    public string Pin { get; set; }
    public bool SavePin { get; set; }
    /// <summary>
    /// True when SavePin (and an empty Pin) given here win over what is stored for the profile.
    /// </summary>
    public bool OverrideSavePin { get; set; }
    public string PrivilegeUser { get; set; }
    public string ErrorMessage { get; set; }

    public string UserName
    {
      get { return Split(ProfileString)[0]; }
    }

    public string Database
    {
      get { return Split(ProfileString)[1]; }
    }

    /// <summary>
    /// "hr@orcl" gives { "HR", "ORCL" }; without "@" the whole text is the database.
    /// </summary>
    public static string[] Split(string aProfileString)
    {
      string lText = (aProfileString ?? string.Empty).Trim().ToUpperInvariant();
      int lAt = lText.LastIndexOf('@');
      return lAt < 0 ? new string[] { string.Empty, lText } : new string[] { lText.Substring(0, lAt).Trim(), lText.Substring(lAt + 1).Trim() };
    }

    public static string Compose(string aUserName, string aDatabase)
    {
      return ((aUserName ?? string.Empty).Trim() + "@" + (aDatabase ?? string.Empty).Trim()).ToUpperInvariant();
    }
  }
}
