using System;
using System.IO;
using System.Reflection;
using TangramLib.core;

namespace TangramLib.Files.FrsCache
{
    /**
     * FRS cache writer
     */
    public class CacheWriter : IDisposable
    {
        private readonly string _fileNameDat;
        private readonly string _fileNameIdx;
        private readonly BinaryWriter _writerDat;
        private readonly BinaryWriter _writerIdx;

        public CacheWriter(string cacheId)
        {
            _fileNameDat = CacheCore.FilenameDat(cacheId);
            _fileNameIdx = CacheCore.FilenameIdx(cacheId);

            // Append mode extends an existing cache with the same id. Position starts at the
            // current file end, so new offsets stay valid.
            _writerDat = new BinaryWriter(File.Open(_fileNameDat, FileMode.Append));
            _writerIdx = new BinaryWriter(File.Open(_fileNameIdx, FileMode.Append));
        }

        public void Add(object data)
        {
            // IDX
            long position = _writerDat.BaseStream.Position; // position of row in DAT file
            // The offset is cast to int, so a DAT file beyond int.MaxValue bytes gives wrong
            // offsets.
            _writerIdx.Write((int)position);

            // DAT
            var fields = data.GetType().GetFields();
            // This field order is the file layout; CacheReader walks GetFields of its own type and
            // must see the same types in the same order.
            foreach (var field in fields)
            {
                Type t = field.FieldType;
                object? v = field.GetValue(data);
                if (t == typeof(string))
                {
                    // Length-prefixed string, read back by BinaryReader.ReadString.
                    _writerDat.Write(v.ToText());
                }
                else if (t == typeof(int?))
                {
                    // Nullable int is not supported, value int.MinValue is treadted as null that
                    // cannot be further written to the database as a valid value.
                    _writerDat.Write(v.ToInt(int.MinValue));
                }
                else if (t == typeof(long?))
                {
                    // Nullable long is not supported, value long.MinValue is treadted as null that
                    // cannot be further written to the database as a valid value.
                    _writerDat.Write(v.ToLong(long.MinValue));
                }
                else if (t == typeof(decimal?))
                {
                    // Nullable number is not supported, value decimal.MinValue is treadted
                    // as null that cannot be further written to the database as a valid value.
                    _writerDat.Write(v.ToDecimal(decimal.MinValue));
                }
                else if (t == typeof(bool))
                {
                    // One byte.
                    _writerDat.Write(v.ToBoolean());
                }
                else if (t == typeof(DateOnly?))
                {
                    // Date is represented as int
                    _writerDat.Write(v.ToDateOnly().DayNumber);
                }
                else if (t == typeof(DateTime?))
                {
                    // DateTime is represented as long
                    _writerDat.Write(v.ToDateTime().Ticks);
                }
                else
                {
                    // No bytes are written, matching the reader, which also skips unsupported
                    // types.
                    Console.WriteLine(GetType().Name + " cannot serialize field " + field.Name + " of type " + t);
                }
            }

            // Only DAT is flushed per row; IDX entries may stay buffered until Dispose, so read
            // the cache after disposing the writer.
            _writerDat.Flush();
        }

        public void Dispose()
        {
            _writerDat.Dispose();
            // Files are left on disk so the cache can be read later; CacheCore.DeleteCache removes
            // them.
            _writerIdx.Dispose();
            // Do not delete .dat and .idx files to allow reading of cached data
            Console.WriteLine($"{GetType().Name} CLOSING FILES {_fileNameDat} {_fileNameIdx}");
        }
    }
}
