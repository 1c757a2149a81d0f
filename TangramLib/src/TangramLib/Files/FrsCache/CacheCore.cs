/*
 * Names FRS caches and maps a cache id to its paired .dat and .idx files under one shared folder,
 * which CacheWriter and CacheReader both resolve through these helpers.
 */
using System;
using System.IO;
using TangramLib.core;

namespace TangramLib.Files.FrsCache;

public static class CacheCore
{
    /// <summary>
    /// This is a relative folder, resolved against the working directory, and changing it moves
    /// every cache file lookup.
    /// </summary>
    public static string Directory = "cache";

    /// <summary>
    /// Creates unique cache name, doesn't create any file.
    /// </summary>
    public static string CreateCache()
    {
        int num = new Random().Next(10000);
        DateTime curTime = DateTime.Now;
        // The name is local time to the second plus a four-digit random number from 0000 to 9999.
        return $"FRS_{curTime:yyyyMMddHHmmss}_{num:0000}";
    }

    public static void DeleteCache(string cacheId)
    {
        string filenameDat = FilenameDat(cacheId);
        string filenameIdx = FilenameIdx(cacheId);
        if (File.Exists(filenameDat))
        {
            File.Delete(filenameDat);
        }
        if (File.Exists(filenameIdx))
        {
            File.Delete(filenameIdx);
        }
    }

    /// <summary>
    /// ChangeExtension replaces any extension already in the id, so 'a.b' becomes cache/a.dat.
    /// </summary>
    public static string FilenameDat(string cacheId) => Path.ChangeExtension(Path.Combine(Directory, cacheId), "dat");

    public static string FilenameIdx(string cacheId) => Path.ChangeExtension(Path.Combine(Directory, cacheId), "idx");
}
