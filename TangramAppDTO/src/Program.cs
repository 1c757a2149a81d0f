/*
 * Console entry point that writes one fixed test line, then exits.
 */
using System;
using TangramAppDTO.Lookup;

namespace TangramAppDTO;

public static class Program
{
    public static void Main(string[] args)
    {
        Console.WriteLine("TangramAppDTO test");
    }
}
