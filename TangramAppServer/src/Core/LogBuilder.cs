using System.Text;
using TangramLib.core;

namespace TangramAppServer.Core;

/// <summary>
/// Collects the lines of one processing run for the log and the caller.
/// </summary>
public class LogBuilder
{
    private readonly StringBuilder _sb = new();

    public void Add(string text)
    {
        _sb.AppendLine(text);
    }

    public void AddWithTime(string text)
    {
        _sb.AppendLine(DateTime.Now.ToString(Values.FMT_DATETIME_ISO) + " " + text);
    }

    public void NewLine()
    {
        _sb.AppendLine();
    }

    public override string ToString() => _sb.ToString();
}
