/*
 * Reads a flat key=value text file once, in the constructor, into a case-sensitive dictionary and
 * logs each pair to the console. GetString and GetInt then look keys up, each with a default
 * supplied by the caller. A missing file is reported on the console and leaves the dictionary
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TangramLib.core;

namespace TangramLib.Files;

public class ConfigIni
{
    private readonly Dictionary<string, string> _keyValuePairs = [];

    public ConfigIni(string filePath)
    {
        Console.WriteLine("Loading configuration from file: " + filePath);
        try
        {
            foreach (var line in File.ReadAllLines(filePath))
            {
                // Only lines starting with an ASCII letter count, so indented lines and lines
                // beginning with '#', ';' or '[' are skipped.
                if (string.IsNullOrEmpty(line) || !char.IsAsciiLetter(line[0]))
                {
                    continue;
                }
                int i = line.IndexOf('=');
                if (i <= 0)
                {
                    continue;
                }
                // The line is split at the first '=', so 'url=a=b' gives key 'url' and value
                // 'a=b'.
                string key = line.Substring(0, i).Trim();
                string value = line.Substring(i + 1).Trim();

                // A repeated key makes Add throw ArgumentException, which the IOException handler
                // does not catch.
                _keyValuePairs.Add(key, value);

                Console.WriteLine(key + "=" + value);
            }
        }
        catch (IOException ex)
        {
            Console.WriteLine("An error occurred: " + ex.Message);
        }
    }

    public string GetString(string key, string defaultValue = "") => _keyValuePairs.GetValueOrDefault(key, defaultValue);

    /// <summary>
    /// A missing key reaches ToIntOrNull as an empty string; whenever that yields null,
    /// defaultValue is returned.
    /// </summary>
    public int GetInt(string key, int defaultValue = 0) => GetString(key).ToIntOrNull() ?? defaultValue;
}
