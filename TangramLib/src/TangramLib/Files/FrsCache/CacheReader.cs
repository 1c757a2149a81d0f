/*
 * Reads pages of rows back from a cache written by CacheWriter. The .idx file is a run of 4-byte
 * Int32 offsets, one per row, and the .dat file holds each row's public fields in GetFields order.
 * ReadPage first collects the offsets for the requested rows from the index. It then seeks to each
 * offset in the data file and fills a new T by reflection, turning the writer's null encodings
 * back into null. Field order and encodings must stay identical to CacheWriter.Add.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace TangramLib.Files.FrsCache;

/// <summary>
/// FRS cache file reader
/// </summary>
public static class CacheReader
{
    /// <summary>
    /// Each index entry is one Int32 offset, so row n starts at byte n*4 of the .idx file.
    /// </summary>
    private const int IDX_ITEM_SIZE = 4;

    /// <summary>
    /// Reads entire page of data.
    /// </summary>
    public static List<T> ReadPage<T>(string cacheId, int row, int count)
        where T : new()
    {
        List<int> positions = GetPositions(cacheId, row, count);
        return GetRows<T>(cacheId, positions, row);
    }

    /// <summary>
    /// Gets specified count of indexes starting at specified row in IDX file.
    /// </summary>
    private static List<int> GetPositions(string cacheId, int row, int count)
    {
        var positions = new List<int>(count);
        string idxFile = CacheCore.FilenameIdx(cacheId);
        // A missing index yields an empty list, which GetRows turns into an empty page without
        // opening the .dat file.
        if (!File.Exists(idxFile))
        {
            return positions;
        }
        using (var reader = new BinaryReader(File.Open(idxFile, FileMode.Open, FileAccess.Read, FileShare.Read)))
        {
            long length = reader.BaseStream.Length;
            // For example, row 3 starts at byte 12.
            long pos = row * IDX_ITEM_SIZE;
            if (pos >= length) // no items to read
            {
                return positions;
            }
            reader.BaseStream.Position = pos;
            for (int i = 0; i < count; i++)
            {
                // A page running past the end comes back short: a 20-byte index holds rows 0 to 4,
                // so row 3 with count 10 returns two offsets.
                if (reader.BaseStream.Position >= length) // no more items to read
                {
                    break;
                }
                positions.Add(reader.ReadInt32());
            }

            return positions;
        }
    }

    private static List<T> GetRows<T>(string cacheId, List<int> positions, int firstRow)
        where T : new()
    {
        var result = new List<T>();
        // Returning here, before the .dat file is opened, means an empty page needs no data file.
        if (positions.Count == 0)
        {
            return result;
        }
        // This is the same GetFields call the writer uses, and fields of unhandled types are
        // skipped on both sides, so the stream stays aligned.
        var fields = typeof(T).GetFields();
        using (var reader = new BinaryReader(File.Open(CacheCore.FilenameDat(cacheId), FileMode.Open, FileAccess.Read, FileShare.Read)))
        {
            // Rownum is 1-based, so the row at index 0 gets 1.
            int rownum = firstRow + 1;
            foreach (int position in positions)
            {
                // Consecutive rows are adjacent in the .dat file, so a seek is needed only when
                // the offset jumps.
                if (reader.BaseStream.Position != position)
                {
                    reader.BaseStream.Position = position;
                }

                T data = new();
                foreach (var field in fields)
                {
                    Type t = field.FieldType;
                    if (t == typeof(string))
                    {
                        // This reads a length-prefixed string as written by
                        // BinaryWriter.Write(string).
                        field.SetValue(data, reader.ReadString());
                    }
                    else if (t == typeof(int?))
                    {
                        field.SetValue(data, RestoreInt(reader.ReadInt32()));
                    }
                    else if (t == typeof(long?))
                    {
                        field.SetValue(data, RestoreLong(reader.ReadInt64()));
                    }
                    else if (t == typeof(decimal?))
                    {
                        field.SetValue(data, RestoreDecimal(reader.ReadDecimal()));
                    }
                    else if (t == typeof(bool))
                    {
                        field.SetValue(data, reader.ReadBoolean());
                    }
                    else if (t == typeof(DateOnly?))
                    {
                        // Date is represented as int
                        field.SetValue(data, RestoreDateOnly(reader.ReadInt32()));
                    }
                    else if (t == typeof(DateTime?))
                    {
                        // DateTime is represented as long
                        field.SetValue(data, RestoreDateTime(reader.ReadInt64()));
                    }
                    else
                    {
                        Console.WriteLine("CacheReader cannot deserialize field " + field.Name + " of type " + t);
                    }
                }
                // Only types implementing ICacheRow receive the row number.
                if (data is ICacheRow row)
                {
                    row.Rownum = rownum;
                }

                rownum++;

                result.Add(data);
            }

            return result;
        }
    }

    private static int? RestoreInt(int value)
    {
        // int.MinValue reads back as null, so that exact value cannot round-trip.
        return value == int.MinValue ? null : value;
    }

    private static long? RestoreLong(long value)
    {
        return value == long.MinValue ? null : value;
    }

    private static decimal? RestoreDecimal(decimal value)
    {
        return value == decimal.MinValue ? null : value;
    }

    private static DateOnly? RestoreDateOnly(int value)
    {
        // Day number 0, i.e. DateOnly.MinValue, reads back as null.
        return value == 0 ? null : DateOnly.FromDayNumber(value);
    }

    private static DateTime? RestoreDateTime(long value)
    {
        // The writer stores Ticks, and FromBinary of a plain tick count gives
        // DateTimeKind.Unspecified, so a Local or Utc kind is not restored.
        return value == 0 ? null : DateTime.FromBinary(value);
    }
}
