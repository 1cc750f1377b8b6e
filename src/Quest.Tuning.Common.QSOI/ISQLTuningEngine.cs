using System;

namespace Quest.Tuning.Common.QSOI
{
  /// <summary>
  /// The contract between the engine wrapper (TSQLTuningBaseCOMWrapper) and the engine assembly it loads
  /// (UIALib.dll beside the exe): the wrapper creates the first public type of that assembly that implements
  /// this interface, and hands every command to it.
  /// </summary>
  public interface ISQLTuningEngine
  {
    /// <summary>
    /// Runs one command (the XML command envelope). Each message the engine produces for it (an XML document)
    /// goes to aReply in order, before or after Execute returns. The result is a UIA_RESULT code.
    /// Messages (TXMLOperator): &lt;Error&gt;&lt;ErrorMessage&gt;text&lt;/ErrorMessage&gt;&lt;/Error&gt; reports a failure
    /// (TNonDispatchCOMError.ToXML), &lt;Warning&gt; a soft-filter warning, &lt;Abort/&gt; or &lt;Pause/&gt; ends an aborted or
    /// paused command; any other document is content. A synchronous command's replies count until Execute returns;
    /// later ones are unsolicited messages (e.g. the UIAStatus.PreSQLSelection status after UIReady).
    /// Besides the commands, aCommand can be &lt;Abort&gt;, &lt;Pause&gt; or &lt;Linkup&gt; around a running command's XML:
    /// stop that command (it then ends with its abort or pause message on its own reply), or send its further
    /// messages to this aReply too. Execute is called from several threads at once and must not hold a lock while
    /// it calls aReply (the controller's handling of a message may wait for the UI thread).
    /// </summary>
    int Execute(string aCommand, Action<string> aReply);
  }
}
