using Quest.Tuning.Oracle.UIA;

namespace Quest.Tuning.Oracle.SQLWorkload
{
  /// <summary>
  /// Asks for the connection and parsing schema a workflow's statements are tuned under: the module's connection
  /// and schema dialog (the connection must be able to recommend indexes). aIsCompleted: the dialog is ready to show.
  /// </summary>
  public class frmSelectConnectionSchema : frmSecondConnectionSchema
  {
    public frmSelectConnectionSchema(string aConnectionProfile, string aParsingUser, bool aAllowToChangeConnection, bool aAllowChangeSchema, out bool aIsCompleted)
      : base(aConnectionProfile, aParsingUser, aAllowToChangeConnection, aAllowChangeSchema)
    {
      aIsCompleted = true;
    }
  }
}
