// Stand-in for DevExpress XtraEditors.Controls' event args and delegates raised by the editors.
using System;
using System.ComponentModel;

namespace DevExpress.XtraEditors.Controls
{
  public class ChangingEventArgs : CancelEventArgs
  {
    public ChangingEventArgs(object aOldValue, object aNewValue) { OldValue = aOldValue; NewValue = aNewValue; }
    public object OldValue { get; }
    public object NewValue { get; set; }
  }
  public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

  public class ClosedEventArgs : EventArgs
  {
    public ClosedEventArgs(PopupCloseMode aCloseMode) { CloseMode = aCloseMode; }
    public PopupCloseMode CloseMode { get; }
  }
  public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

  public class CustomDisplayTextEventArgs : EventArgs
  {
    public CustomDisplayTextEventArgs(object aValue, string aDisplayText) { Value = aValue; DisplayText = aDisplayText; }
    public object Value { get; }
    public string DisplayText { get; set; }
  }
  public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

  public class InvalidValueExceptionEventArgs : EventArgs
  {
    public InvalidValueExceptionEventArgs(string aErrorText, object aValue) { ErrorText = aErrorText; Value = aValue; }
    public string ErrorText { get; set; }
    public object Value { get; }
  }
  public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);

  public class OpenLinkEventArgs : EventArgs
  {
    public OpenLinkEventArgs(object aEditValue) { EditValue = aEditValue; }
    public object EditValue { get; set; }
    public bool Handled { get; set; }
  }
  public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

  public class ButtonPressedEventArgs : EventArgs
  {
    public ButtonPressedEventArgs(EditorButton aButton) { Button = aButton; }
    public EditorButton Button { get; }
  }
  public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}
