/*
 * Converts loosely typed values, such as database column values that may be DBNull, into strings,
 * numbers, booleans and dates, and back into SQL literals or command parameter values. Each
 * XxxOrNull method maps null, DBNull and unconvertible input to null, and its Xxx partner
 * substitutes a default. ToObject picks one of these converters by target type. The FMT_ constants
 * are shared by parsers and formatters, so a date written in the ISO, data or text form can be
 * read back by ParseDateFromText. ToSql and ToDbValue encode booleans the same way, as A or empty
 * text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Security.Cryptography;

namespace TangramLib.core
{
    public static class Values
    {
        /// <summary>
        /// Shared format patterns; FMT_DATE_UO is only written, never parsed.
        /// </summary>
        public const string FMT_DATE_ISO = "yyyy-MM-dd";
        public const string FMT_DATE_DATA = "yyyyMMdd";
        public const string FMT_DATE_TEXT = "dd.MM.yyyy";
        public const string FMT_DATE_UO = "yyyyMM";
        public const string FMT_DATETIME_ISO = "yyyy-MM-dd HH:mm:ss";
        public const string FMT_DATETIME_HHMM = "yyyy-MM-dd HH:mm";
        public const string FMT_DATETIME_DATA = "yyyyMMddHHmmss";

        // =========================
        // STRING
        // =========================

        public static string ToText(this object? value)
        {
            // Unlike ToTextOrNull, null and DBNull both become an empty string, so callers always
            // get a non-null result.
            return value switch
            {
                null => string.Empty,
                DBNull => string.Empty,
                string s => s,
                _ => value.ToString() ?? string.Empty
            };
        }

        public static string? ToTextOrNull(object? value)
        {
            // Null falls through to the last arm, where value?.ToString() yields null; DBNull is
            // matched first so it gives null rather than its empty ToString text.
            return value switch
            {
                DBNull => null,
                string s => s,
                _ => value?.ToString()
            };
        }

        public static string ToASCII(string value)
        {
            // FormD splits accented letters into a base letter plus combining marks, e.g. "č" into
            // "c" and a caron; dropping NonSpacingMark characters leaves "c". Letters with no
            // decomposition, such as "ł", pass through unchanged. A null value throws.
            var normalized = value.Normalize(System.Text.NormalizationForm.FormD);

            var sb = new System.Text.StringBuilder();

            foreach (var c in normalized)
            {
                var uc = System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c);
                if (uc != System.Globalization.UnicodeCategory.NonSpacingMark)
                {
                    sb.Append(c);
                }
            }

            return sb.ToString().Normalize(System.Text.NormalizationForm.FormC);
        }

        public static string TakeFirst(string value, int maxLength = 1)
        {
            if (value == null) return string.Empty;
            // Clamps to the string length, so TakeFirst("abc", 5) returns "abc" while
            // TakeFirst("abcdef", 3) also returns "abc".
            int countChars = Math.Min(value.Length, maxLength);
            return value.Substring(0, countChars);
        }

        public static string TakeLast(string value, int maxLength = 1)
        {
            if (value == null) return string.Empty;
            int countChars = Math.Min(value.Length, maxLength);
            // Starts maxLength characters from the end: TakeLast("abcdef", 2) gives "ef".
            return value.Substring(value.Length - countChars);
        }
        public static string TakeMiddle(string value, int start, int length)
        {
            // A start at or past the end yields an empty string instead of throwing.
            if (value == null || value.Length <= start) return string.Empty;
            // The length is trimmed to what remains: TakeMiddle("abcdef", 4, 10) takes min(10, 2)
            // = 2 characters, giving "ef".
            int countChars = Math.Min(length, value.Length - start);
            return value.Substring(start, countChars);
        }


        // =========================
        // INT
        // =========================

        public static int? ToIntOrNull(this object? value)
        {
            // Long values outside the int range give null, while double and decimal are cast and
            // so truncate toward zero (2.9 gives 2, -2.9 gives -2); a decimal outside the int
            // range throws OverflowException. Strings parse with the current culture and must be
            // whole numbers, so "12.5" gives null. Unlisted types such as float or byte give null.
            return value switch
            {
                null => null,
                DBNull => null,
                int i => i,
                short s => s,
                long l => l is >= int.MinValue and <= int.MaxValue ? (int)l : null,
                double d => (int)d,
                decimal dec => (int)dec,
                string str => int.TryParse(str, out var v) ? v : null,
                _ => null
            };
        }

        public static int ToInt(this object? value, int defaultValue = 0)
        {
            // With the default of 0, a stored 0 and a null, DBNull or unconvertible value return
            // the same result.
            return ToIntOrNull(value) ?? defaultValue;
        }

        // =========================
        // LONG
        // =========================

        public static long? ToLongOrNull(this object? value)
        {
            // Unlike ToIntOrNull, double and decimal go through Convert.ToInt64, which rounds to
            // nearest with ties to even (2.5 gives 2, 3.5 gives 4, 2.6 gives 3) and throws
            // OverflowException when out of range. Float is not listed and gives null.
            return value switch
            {
                null => null,
                DBNull => null,
                short s => s,
                int i => i,
                long l => l,
                double d => Convert.ToInt64(d),
                decimal dec => Convert.ToInt64(dec),
                string str => long.TryParse(str, out var v) ? v : null,
                _ => null
            };
        }

        public static long ToLong(this object? value, long defaultValue = 0)
        {
            return ToLongOrNull(value) ?? defaultValue;
        }

        // =========================
        // DECIMAL
        // =========================

        public static decimal? ToDecimalOrNull(object? value)
        {
            // Strings parse with the invariant culture, so the decimal point is "." whatever the
            // machine culture. Short and other unlisted types give null.
            return value switch
            {
                null => null,
                DBNull => null,
                int i => i,
                long l => l,
                float f => Convert.ToDecimal(f),
                double d => Convert.ToDecimal(d),
                decimal dec => dec,
                string str => decimal.TryParse(str, CultureInfo.InvariantCulture, out var v) ? v : null,
                _ => null
            };
        }

        public static decimal ToDecimal(this object? value, decimal defaultValue = 0)
        {
            return ToDecimalOrNull(value) ?? defaultValue;
        }

        public static string FormatCurrency(decimal? value)
        {
            if (value == null) return "";
            // Cloning keeps the change from altering the shared culture settings; only the group
            // separator is replaced, so the decimal separator still follows the culture. Example:
            // 1234567.5 gives "1 234 567.50" under a culture using "." for decimals.
            var format = (NumberFormatInfo)NumberFormatInfo.CurrentInfo.Clone();
            format.NumberGroupSeparator = " ";
            return value.Value.ToString("#,##0.00", format);
        }


        // =========================
        // BOOLEAN
        // =========================

        public static bool ToBoolean(this object? value)
        {
            // Strings are false only when empty, whitespace or "false" in any letter case, so "0"
            // and "no" give true; every non-null value of another type gives true, including the
            // integer 0.
            return value switch
            {
                null => false,
                DBNull => false,
                bool b => b,
                string s => !(string.IsNullOrWhiteSpace(s) || s.Equals("false", StringComparison.OrdinalIgnoreCase)),
                _ => true
            };
        }

        // =========================
        // DATE
        // =========================
        public static DateOnly DateNow()
        {
            return DateOnly.FromDateTime(DateTime.Now); // local time, not UtcNow
        }

        public static DateOnly? ToDateOnlyOrNull(this object? value)
        {
            // A DateTime loses its time of day; strings go through ParseDateFromText, so only its
            // three exact formats succeed.
            return value switch
            {
                null => null,
                DBNull => null,
                DateOnly d => d,
                DateTime t => DateOnly.FromDateTime(t),
                string str => ParseDateFromText(str),
                _ => null
            };
        }

        /// <summary>
        /// Without a defaultValue, unconvertible input yields 0001-01-01, the default DateOnly.
        /// </summary>
        public static DateOnly ToDateOnly(this object? value, DateOnly defaultValue = default)
        {
            return ToDateOnlyOrNull(value) ?? defaultValue;
        }

        public static DateTime? ToDateTimeOrNull(object? value)
        {
            // A DateOnly becomes midnight of that day; strings must match one of the two
            // FMT_DATETIME patterns, so a date without a time gives null.
            return value switch
            {
                null => null,
                DBNull => null,
                DateTime dt => dt,
                DateOnly d => d.ToDateTime(TimeOnly.MinValue),
                string str => ParseDateTimeFromText(str),
                _ => null
            };
        }

        public static DateTime ToDateTime(this object? value, DateTime defaultValue = default)
        {
            return ToDateTimeOrNull(value) ?? defaultValue;
        }

        // parse text to DateOnly
        public static DateOnly? ParseDateFromText(string? text)
        {
            if (text == null) return null;
            // Each format must match the whole text exactly: "2001-09-09", "20010909" and
            // "09.09.2001" succeed, while a trailing time or extra text makes the parse return
            // null.
            string[] formats = { FMT_DATE_ISO, FMT_DATE_DATA, FMT_DATE_TEXT };
            if (!DateOnly.TryParseExact(text, formats, out DateOnly outDate)) return null;
            return outDate;
        }

        // parse text to DateTime
        public static DateTime? ParseDateTimeFromText(string? text)
        {
            if (text == null) return null;
            // Seconds are optional: "2001-09-09 14:30" and "2001-09-09 14:30:05" both parse, and
            // AssumeLocal marks the result as local time.
            string[] formats = { FMT_DATETIME_ISO, FMT_DATETIME_HHMM };
            if (!DateTime.TryParseExact(text, formats, null, DateTimeStyles.AssumeLocal, out DateTime outDate)) return null;
            return outDate;
        }

        // serialized text back to DateTime
        public static DateTime? ParseDateTimeFromSerialized(string? text)
        {
            if (text == null) return null;
            // Reads the compact 14-digit form, e.g. "20010909143005".
            if (!DateTime.TryParseExact(text, Values.FMT_DATETIME_DATA, null, DateTimeStyles.AssumeLocal, out DateTime outDate)) return null;
            return outDate;

        }

        // converz DateOnly to presentation (09.09.2001)
        public static string? FormatDateText(DateOnly? date)
        {
            if (date == null) return null;
            // Invariant culture keeps digits and separators fixed regardless of machine settings.
            return date.Value.ToString(Values.FMT_DATE_TEXT, System.Globalization.CultureInfo.InvariantCulture);
        }

        // converz DateOnly to u nas (200109)
        public static string? FormatDateUo(DateOnly? date)
        {
            if (date == null) return null;
            return date.Value.ToString(Values.FMT_DATE_UO, System.Globalization.CultureInfo.InvariantCulture);
        }

        // converz DateOnly to serilized (2001-09-09)
        public static string? FormatDateIso(DateOnly? date)
        {
            if (date == null) return null;
            return date.Value.ToString(Values.FMT_DATE_ISO, System.Globalization.CultureInfo.InvariantCulture);
        }

        // converz DateOnly to serilized (20010909)
        public static string? FormatDateData(DateOnly? date)
        {
            if (date == null) return null;
            return date.Value.ToString(Values.FMT_DATE_DATA, System.Globalization.CultureInfo.InvariantCulture);
        }

        //
        // speciality operations
        //

        // SQL string formater
        public static string ToSql(this object? value)
        {
            // Produces literal SQL text rather than a parameter; strings go through Quote so
            // embedded single quotes are doubled.
            switch (value)
            {
                case null:
                    return "NULL";
                case string s:
                    return Values.Quote(s);
                case int i:
                    return i.ToString();
                case long l:
                    return l.ToString();
                case decimal d:
                    // Invariant culture keeps "." as the decimal point, e.g. 12.5m gives 12.5
                    // unquoted.
                    return d.ToString(System.Globalization.CultureInfo.InvariantCulture);
                case bool b:
                    return b ? "'A'" : "''"; // stored as ToDbValue writes it
                case DateOnly date:
                    return "DATE " + Values.Quote(date.ToString("O")); // ISO format (yyyy-MM-dd) and for oracle: TO_DATE('2026-07-09', 'YYYY-MM-DD')
                default:
                    // Other types, for example double or DateTime, become a quoted string of their
                    // current-culture ToString text.
                    return Values.Quote(value.ToString());
            }
        }

        // DB  null param
        public static object ToDbValue(object value)
        {
            // Null becomes DBNull.Value, booleans become "A" or empty text matching ToSql, and
            // DateOnly becomes a DateTime at midnight; everything else passes through unchanged.
            switch (value)
            {
                case null:
                    return DBNull.Value;
                case bool b:
                    return b ? "A" : "";
                case DateOnly date:
                    return date.ToDateTime(TimeOnly.MinValue);
                default:
                    return value;
            }
        }

        public static string Quote(this string? value) 
        {
            // A null string becomes the empty literal '', unlike ToSql, which writes NULL for
            // null.
            if (value == null)
                return "''";
            // Doubling single quotes keeps the literal intact: O'Brien becomes 'O''Brien'.
            string c = value.Replace("'", "''");
            return "'" + c + "'";
        }

        // generatte unique id
        public static string CreateId()
        {
            // Whole seconds since local midnight 2000-01-01 give the first 8 uppercase hex digits,
            // so ids are 16 characters and sort by creation second; 4 random bytes add 8 more hex
            // digits to separate ids made in the same second. Example: one hour after that start
            // is 3600, written 00000E10.
            TimeSpan ts = (DateTime.Now - new DateTime(2000, 1, 1));
            uint seconds = (uint)ts.TotalSeconds;
            byte[] bytes = RandomNumberGenerator.GetBytes(4);
            return seconds.ToString("X8") + Convert.ToHexString(bytes);
        }

        // TYPED GETTER FROM BUFFER
        public static object? ToObject(Type type, Object value) {
            // Dispatches on the exact target type: nullable targets get the OrNull converters,
            // non-nullable ones get defaults (0, false, 0001-01-01) for unconvertible input.
            // Unlisted types such as float or short are logged and yield null.
            if (type == typeof(string))
                return Values.ToTextOrNull(value);
            if (type == typeof(DateOnly))
                return Values.ToDateOnly(value);
            if (type == typeof(DateOnly?))
                return Values.ToDateOnlyOrNull(value);
            if (type == typeof(DateTime))
                return Values.ToDateTime(value);
            if (type == typeof(DateTime?))
                return Values.ToDateTimeOrNull(value);
            if (type == typeof(bool))
                return Values.ToBoolean(value);
            if (type == typeof(int))
                return Values.ToInt(value);
            if (type == typeof(int?))
                return Values.ToIntOrNull(value);
            if (type == typeof(long))
                return Values.ToLong(value);
            if (type == typeof(long?))
                return Values.ToLongOrNull(value);
            if (type == typeof(decimal))
                return Values.ToDecimal(value);
            if (type == typeof(decimal?))
                return Values.ToDecimalOrNull(value);
            Console.WriteLine($"ORM.ToObject UNSUPPORTED TYPE {type}");
            return null;
        }

        // DEBUG FORMATTER
        public static string? FormatObject(Object? data, Boolean multiline = false)
        {
            if (data == null) return null;
            List<string> fields = new List<string>();
            Type type = data.GetType();
            // Public instance fields come first, then public properties, each as Name=text with
            // null members left out, e.g. "Id=5 Name=abc".
            var finfos = type.GetFields(BindingFlags.Public | BindingFlags.Instance);
            foreach (FieldInfo finfo in finfos)
            {
                var val = finfo.GetValue(data);
                if (val != null)
                    fields.Add(finfo.Name + "=" + Values.ToText(val));

            }
            var mbrs = type.GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (PropertyInfo mbr in mbrs)
            {
                // Indexers are skipped because reading them needs index arguments, and GetValue
                // without them would throw.
                if (mbr.GetIndexParameters().Length > 0)
                    continue;
                var val = mbr.GetValue(data);
                if (val != null)
                    fields.Add(mbr.Name + "=" + Values.ToText(val));
            }

            // Members are joined by CRLF when multiline is set, otherwise by a single space.
            return String.Join(multiline ? "\r\n" : " ", fields);
        }

    }
}
