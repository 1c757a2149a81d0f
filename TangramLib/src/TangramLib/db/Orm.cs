/*
 * Maps data-reader rows onto objects by reflection or into Maps, and turns object members back
 * into parameter Maps. Every column value is read through OracleValue, which picks a typed getter
 * from the provider's type name and gives null for database nulls. Reading rows matches columns to
 * members by name; building parameters walks public fields and properties.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using TangramLib.core;
using Oracle.ManagedDataAccess.Client;

namespace TangramLib.db;

/// <summary>
/// Minimal object relational mapping.
/// </summary>
public static class Orm
{
	/// <summary>
	/// Mapuje OracleDataReader do libovolného objektu
	/// </summary>
	/// <param name="result">Libovolný objekt</param>
	/// <param name="reader">OracleDataReader</param>
	public static void ParseRow(object result, IDataReader reader)
	{
		// A null target is ignored. Each column is offered to SetFieldValue by name, and columns
		// with no matching member are skipped.
		if (result == null)
		{
			return;
		}
		int numfields = reader.FieldCount;
		for (int i = 0; i < numfields; i++)
		{
			SetFieldValue(result, reader.GetName(i), reader.OracleValue(i));
		}
	}

	/// <summary>
	/// Mapuje OracleDataReader do typu T
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public static T ParseRow<T>(IDataReader reader)
	{
		// String and primitive types read only column 0. Any other T needs a public parameterless
		// constructor for Activator.CreateInstance<T>.
		if (typeof(T) == typeof(string))
		{
			if (reader.IsDBNull(0))
			{
				return default(T);
			}
			return (T)(object)reader.GetString(0);
		}
		if (typeof(T).IsPrimitive)
		{
			// If Values.ToObject does not produce a T, default(T) is returned.
			return Values.ToObject(typeof(T), reader.OracleValue(0)) is T value ? value : default(T);
		}
		object result = Activator.CreateInstance<T>();
		ParseRow(result, reader);
		return (T)result;
	}

	/// <summary>
	/// Mapuje OracleDataReader do Map
	/// </summary>
	public static Map ParseRow(IDataReader reader)
	{
		Map result = new Map();
		int numfields = reader.FieldCount;
		for (int i = 0; i < numfields; i++)
		{
			// Keys are lowercased column names.
			result.Add(reader.GetName(i).ToLowerInvariant(), reader.OracleValue(i));
		}
		return result;
	}

	/// <summary>
	/// Nastavuje hodnotu prvku ve struktuře stejného jména.
	/// </summary>
	public static void SetFieldValue(object result, string fieldName, object fieldValue)
	{
		Type type = result.GetType();
		// Names match case-insensitively, and a public field wins over a property of the same
		// name.
		FieldInfo field = type.GetField(fieldName, BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public);
		if (field != null)
		{
			field.SetValue(result, Values.ToObject(field.FieldType, fieldValue));
			return;
		}
		PropertyInfo prop = type.GetProperty(fieldName, BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public);
		if (prop != null)
		{
			prop.SetValue(result, Values.ToObject(prop.PropertyType, fieldValue));
		}
	}

	public static Map CreateParamsFromDTO<T>(T data)
	{
		Map par = new Map();
		// The system columns are excluded by lowercased name, and members whose value is null are
		// left out. Fields are added before properties.
		string[] systemFields = { "xc", "xio", "xid", "xuo", "xud" };
		FieldInfo[] fields = typeof(T).GetFields();
		foreach (FieldInfo f in fields)
		{
			object value = f.GetValue(data);
			if (value != null && !systemFields.Contains(f.Name.ToLower()))
			{
				par.Add(f.Name, value);
			}
		}
		PropertyInfo[] properties = typeof(T).GetProperties();
		foreach (PropertyInfo p in properties)
		{
			object value = p.GetValue(data);
			if (value != null && !systemFields.Contains(p.Name.ToLower()))
			{
				par.Add(p.Name, value);
			}
		}
		return par;
	}

	public static object OracleValue(this IDataReader reader, int i)
	{
		if (reader.IsDBNull(i))
		{
			return null;
		}
		// Single, Double and Decimal are all read as decimal, and Date as DateTime. Other type
		// names go through GetValue.
		return reader.GetDataTypeName(i) switch
		{
			"Varchar2" => reader.GetString(i), 
			"Single" or "Double" or "Decimal" => reader.GetDecimal(i), 
			"Int64" => reader.GetInt64(i), 
			"Int32" => reader.GetInt32(i), 
			"Int16" => reader.GetInt16(i), 
			"Date" => reader.GetDateTime(i), 
			_ => reader.GetValue(i), 
		};
	}
}
