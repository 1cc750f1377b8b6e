using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// Ties controls to help topics: F1 on them opens the topic in the provider's help file.
  /// </summary>
  public static class THelpFile
  {
    public static void AssignHelpTopic(HelpProvider aProvider, Control aControl, HelpTopics aTopic)
    {
      aProvider.SetHelpNavigator(aControl, HelpNavigator.TopicId);
      aProvider.SetHelpKeyword(aControl, ((int)aTopic).ToString());
      aProvider.SetShowHelp(aControl, true);
    }

    /// <summary>
    /// aControl and every control inside it.
    /// </summary>
    public static void AssignHelpTopicCascade(HelpProvider aProvider, Control aControl, HelpTopics aTopic)
    {
      AssignHelpTopic(aProvider, aControl, aTopic);
      foreach (Control lChild in aControl.Controls)
        AssignHelpTopicCascade(aProvider, lChild, aTopic);
    }
  }
}
