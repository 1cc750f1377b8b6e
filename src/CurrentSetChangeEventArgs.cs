/*
 * Declares the handler signature for current-set change events: a sender object plus
 * CurrentSetChangeEventArgs.
 */
namespace Quest.Tuning.Oracle.UIA
{
    public delegate void CurrentSetChangeEventHandler(object sender, CurrentSetChangeEventArgs e);
}
