/*
 * Makes sure the folder that would hold a given file path exists, creating the whole chain of
 * missing folders.
 */
using System;
using System.IO;

namespace TangramLib.Files;

public class FileUtils
{
    public static void CheckDirectory(string path)
    {
        var dir = Path.GetDirectoryName(path);
        // A bare name such as 'report.pdf' has no directory part, so dir is empty.
        if (string.IsNullOrEmpty(dir) || Directory.Exists(dir))
        {
            // Path is empty or exists => nothing to do
            return;
        }
        try
        {
            Directory.CreateDirectory(dir);
        }
        catch (Exception ex)
        {
            // The original exception is kept as the inner exception.
            throw new Exception("Error creating directory " + dir, ex);
        }
    }
}
