/*
 * Declares a handler signature whose event arguments carry no data beyond System.EventArgs.
 */
namespace PelsaRix.ClearTrace
{
    public delegate void SqlTraceInfoMessageEventHandler(object sender, SqlTraceInfoMessageEventArgs e);

    public class SqlTraceInfoMessageEventArgs : System.EventArgs
    {
    }
}
