using System.Collections.Generic;
using System.Linq;
using System.Text;
using TangramLib.core;

namespace TangramLib.db;

/// <summary>
/// Sestaví SQL where filtr.
/// </summary>
public class Filter
{
	/// <summary>
	/// Conditions are kept in the order they are added, joined by " and ".
	/// </summary>
	private readonly StringBuilder _buf = new StringBuilder(256);

	/// <summary>
	/// Smaže obsah filtru.
	/// </summary>
	public Filter Clear()
	{
		_buf.Clear();
		return this;
	}

	public string GetFilter()
	{
		return _buf.ToString();
	}

	public string GetWhere()
	{
		if (!IsEmpty())
		{
			// The leading and trailing spaces let the result be concatenated directly between
			// other SQL fragments.
			return " WHERE " + _buf?.ToString() + " ";
		}
		return string.Empty;
	}

	public bool IsEmpty()
	{
		return _buf.Length == 0;
	}

	/// <summary>
	/// Přidá do filtru uvedený řetězec.
	/// </summary>
	/// <param name="value">
	/// Není-li filtr prázdný, je mezi stávající část a přidávanou
	/// vložen operátor " and ".
	/// </param>
	public Filter Add(string value)
	{
		// Blank input is ignored, so callers can chain optional conditions without checks.
		if (string.IsNullOrWhiteSpace(value))
		{
			return this;
		}
		if (!IsEmpty())
		{
			_buf.Append(" and ");
		}
		_buf.Append(value);
		return this;
	}

	/// <summary>
	/// Přidá do filtru uvedený řetězec podle podmínky
	/// </summary>
	public Filter AddIf(bool condition, string value)
	{
		if (condition)
		{
			Add(value);
		}
		return this;
	}

	/// <summary>
	/// Přidá do filtru zadané pole a hodnotu:
	/// 
	/// Pole = "XXX" (string)
	/// nic (pokud hodnota = null nebo "")
	/// Pole is not nu1l (Bool true)
	/// Pole is null (Bool false)
	/// </summary>
	public Filter Equal(string field, object value)
	{
		// Null and empty string add nothing, while whitespace is passed to ToSql. Example:
		// Equal("a", true) gives "a is not null".
		if (value != null && !(value as string == ""))
		{
			if (value is bool condition)
			{
				return Add(field + (condition ? " is not null" : " is null"));
			}
			return Add(field + "=" + value.ToSql());
		}
		return this;
	}

	/// <summary>
	/// Přidá do parametru filtru zadané pole a hodnotu
	/// Umí pouze is null nebo = value
	/// </summary>
	/// <param name="field">Databázové pole</param>
	/// <param name="value">Hodnota pole</param>
	public Filter Exact(string field, object value)
	{
		// Unlike Equal, null adds "is null" here. An empty string still adds nothing.
		if (value == null)
		{
			return Add(field + " is null");
		}
		return Equal(field, value);
	}

	/// <summary>
	/// Přidá do parametru filtru zadané pole bez ohledu na velikost
	/// písmen a hodnotu.
	/// </summary>
	public Filter Like(string field, string value)
	{
		if (!string.IsNullOrWhiteSpace(value))
		{
			// Both sides are ASCII-converted and upper-cased, so the match ignores letter case.
			return Add(UpperField(field) + OperatorAndValue(value));
		}
		return this;
	}

	/// <summary>
	/// Jako like ale bez . zadává se začátek filtru. Automaticky dopočítá rovnost nebo operátor like.
	/// Na konec stringu je dopočítáno " přidá konec slova.
	/// Ostatní znaky filtru nejsou zatím uvažovány.
	/// </summary>
	public Filter Quick(string field, string value)
	{
		if (!string.IsNullOrWhiteSpace(value))
		{
			// Without wildcards the value is wrapped in %, so Quick("name", "abc") matches any
			// value containing ABC.
			return Like(field, AddWildcard(value));
		}
		return this;
	}

	/// <summary>
	/// Vyhledá slovo ve více sloupcích
	/// </summary>
	public Filter Search(string[] fields, string value)
	{
		// An empty value or no fields adds nothing. A whitespace-only value is not skipped.
		if (value == null || value == "" || fields.Length == 0)
		{
			return this;
		}
		string valuepart = OperatorAndValue(AddWildcard(value));
		string wherefilter = string.Join(" or ", fields.Select(f => UpperField(f) + valuepart));
		// The parentheses keep the or-list a single term when it is joined with " and ".
		return Add("(" + wherefilter + ")");
	}

	public Filter In(string field, string[] values)
	{
		if (values == null || values.Length == 0)
		{
			return this;
		}
		// Each value is quoted by Values.Quote. An empty list adds nothing rather than "in ()".
		string valuelist = string.Join(",", values.Select(Values.Quote));
		return Add(field + " in (" + valuelist + ")");
	}

	public Filter In(string field, List<string> values)
	{
		if (values == null || values.Count == 0)
		{
			return this;
		}
		string valuelist = string.Join(",", values.Select(Values.Quote));
		return Add(field + " in (" + valuelist + ")");
	}

	/// <summary>
	/// Přidá do parametru filtru zadané pole a hodnotu.
	///
	/// Pokud A není prázdný, musí být B větší nebo rovno A
	/// Pokud B není prázdný, musí být A menší nebo rovno B
	///
	/// Není-li jeden z parametrů zadán, jsou parametry použity jednotlivě
	/// </summary>
	public Filter Between(string field, object start, object end)
	{
		bool hasStart = start != null && !(start as string == "");
		bool hasEnd = end != null && !(end as string == "");
		if (hasStart && hasEnd)
		{
			return Add($"{field} between {start.ToSql()} and {end.ToSql()}");
		}
		// With only one bound, just that Gte or Lte applies. With neither, nothing is added.
		return Gte(field, start).Lte(field, end);
	}

	/// <summary>
	/// Add field value like greater equal
	/// </summary>
	public Filter Gte(string field, object value)
	{
		if (value != null && !(value as string == ""))
		{
			return Add(field + ">=" + value.ToSql());
		}
		return this;
	}

	/// <summary>
	/// Add field value like lower equal
	/// </summary>
	public Filter Lte(string field, object value)
	{
		if (value != null && !(value as string == ""))
		{
			return Add(field + "<=" + value.ToSql());
		}
		return this;
	}

	/// <summary>
	/// Přidá do parametru filtru zadané pole is null.
	/// </summary>
	/// <param name="field">Databázové pole</param>
	public Filter IsNull(string field)
	{
		return Add(field + " is null");
	}

	/// <summary>
	/// Přidá do parametru filtru zadané pole is not null.
	/// </summary>
	/// <param name="field">Databázové pole</param>
	public Filter IsNotNull(string field)
	{
		return Add(field + " is not null");
	}

	private static string UpperField(string fieldname)
	{
		return "upper(convert(" + fieldname + ",'US7ASCII'))";
	}

	private static string UpperValue(string value)
	{
		return Values.ToASCII(value).ToUpperInvariant().Quote();
	}

	/// <summary>
	/// Dodá vhodný operátor filtru '=' nebo ' like '.
	/// </summary>
	/// <param name="value">
	/// Pokud řetězec obsahuje symboly * ? převede je na SQL % _:
	/// neobsahuje-li operátor text % nebo _ vrátí operátor =
	/// jinak vrací operátor like i v případě, kdy byl předaný řetězec
	/// pouze rovnost. Nevadí to.
	/// </param>
	private static string OperatorAndValue(string value)
	{
		string test = value.Replace('*', '%').Replace('?', '_');
		// Example: "ab*" becomes "ab%" and uses like, while "ab" uses =.
		string op = ((test.Contains('%') || test.Contains('_')) ? " like " : "=");
		return op + UpperValue(test);
	}

	private static string AddWildcard(string value)
	{
		// Any existing wildcard, SQL or * ?, disables the wrapping, so "ab*" stays a prefix match.
		if (value.IndexOfAny(new[] { '%', '*', '_', '?' }) < 0)
		{
			return "%" + value + "%";
		}
		return value;
	}
}
