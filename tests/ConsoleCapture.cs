namespace Tangram.Tests;

/// <summary>Tests that read the console run one at a time in this collection.</summary>
[CollectionDefinition("Console", DisableParallelization = true)]
public class ConsoleCollection { }

public static class ConsoleCapture
{
    public static string Run(Action action)
    {
        var old = Console.Out;
        var writer = new StringWriter();
        Console.SetOut(writer);
        try { action(); }
        finally { Console.SetOut(old); }
        return writer.ToString();
    }
}
