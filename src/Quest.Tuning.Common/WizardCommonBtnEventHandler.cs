namespace Quest.Tuning.Common
{
  /// <summary>
  /// A wizard page's common button (back, next, finish) was pressed.
  /// </summary>
  public delegate void WizardCommonBtnEventHandler();
}
